/*
 * Drives the whole window through its menus, reading private fields by reflection through
 * Peer.Field. A Peer stands in for the central, and Peer.WebCheck answers the network check as a
 * proxy. A WinForms timer closes each message box the window opens and records its text, so
 * failures can be asserted without blocking. Message pairs an action with the next recorded text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Alnenex.Ikey;
using Xunit;

/// <summary>The jobs through Form1 and its pages, as the program joins them.</summary>
public class KeypadTests : IDisposable
{
	Form1 _form = new Form1();
	Peer _peer = new Peer();
	List<string> _messages = new List<string>();
	System.Windows.Forms.Timer _closer = new System.Windows.Forms.Timer();

	public KeypadTests()
	{
		// Closes each message box that the window shows, the innermost first, keeping its text.
		_closer.Interval = 50;
		_closer.Tick += (s, e) =>
		{
			// A form opened later comes last in OpenForms, so this is the innermost box. When only
			// the window is open, nothing is closed.
			Form last = Application.OpenForms[Application.OpenForms.Count - 1];
			if (last == _form) return;
			// The box's text is taken from its private field by reflection.
			_messages.Add(Peer.Field<string>(last, "msgbox_text"));
			last.Close();
		};
		_closer.Start();
		_form.Show();
	}

	public void Dispose()
	{
		_form.Close();
		_closer.Dispose();
		_peer.Dispose();
	}

	T Field<T>(string name) { return Peer.Field<T>(_form, name); }
	_keyboardPage Keyboard { get { return Field<_keyboardPage>("_keyboardPage"); } }

	/// <summary>Connects through "Se connecter" to the peer, which answers with the lines given.</summary>
	void Connect(params string[] lines)
	{
		// Connecting first goes through the web check, answered here once by a throwaway proxy.
		Peer.WebCheck();
		Field<ConfigurationPage>("_configurationPage").Site = _peer.Site();
		string login = null;
		// Accept blocks until the keypad connects and sends LOGIN, so it runs on its own thread
		// while the menu click runs here.
		Thread central = new Thread(() => login = _peer.Accept(lines));
		central.Start();
		Field<MenuItem>("_menuItemConnect").PerformClick();
		// After the join, the peer has read LOGIN and sent its lines; the password's space arrives
		// unchanged.
		central.Join();
		Assert.Equal("LOGIN ADMIN pass word", login);
	}

	/// <summary>Runs the action and returns the text of the message box that follows.</summary>
	string Message(Action action)
	{
		int count = _messages.Count;
		action();
		// Boxes are closed by timer ticks, which run only while messages are pumped, hence
		// WaitFor.
		Assert.True(Peer.WaitFor(() => _messages.Count > count));
		Assert.True(Field<ConfigurationPage>("_configurationPage").Visible);
		return _messages[count];
	}

	[Fact]
	public void StartsOnTheConfigurationPageWithItsMenu()
	{
		Assert.True(Field<ConfigurationPage>("_configurationPage").Visible);
		Assert.False(Keyboard.Visible);
		Assert.Same(Field<MainMenu>("_menuConfiguration"), _form.Menu);
		Assert.Equal("Configuration", _form.Menu.MenuItems[0].Text);
		Assert.Equal("Enregistrer", _form.Menu.MenuItems[0].MenuItems[0].Text);
		Assert.Equal("Supprimer", _form.Menu.MenuItems[0].MenuItems[1].Text);
		Assert.Equal("Se connecter", _form.Menu.MenuItems[1].Text);
		Assert.NotNull(_form.Icon);
		// Opening "Configuration" only opens its submenu: no connection is tried.
		Peer.WebCheck();
		Field<ConfigurationPage>("_configurationPage").Site = _peer.Site();
		_form.Menu.MenuItems[0].PerformClick();
		Assert.Empty(_messages);
		Assert.True(Field<ConfigurationPage>("_configurationPage").Visible);
	}

	[Fact]
	public void StyleSwitchesTheSkinAndTheCheckMark()
	{
		MenuItem classic = Field<MenuItem>("_menuItemStyleClassic");
		MenuItem htc = Field<MenuItem>("_menuItemStyleHTC");
		htc.PerformClick();
		Assert.Equal(Color.FromArgb(64, 64, 64), Keyboard.BackColor);
		Assert.True(htc.Checked);
		Assert.False(classic.Checked);
		classic.PerformClick();
		Assert.Equal(Color.White, Keyboard.BackColor);
		Assert.True(classic.Checked);
		Assert.False(htc.Checked);
	}

	[Fact]
	public void ConnectShowsTheKeypadWithTheDisplayAndTheLock()
	{
		Connect("ACCEPTED SECURE", "DISPLAY 1 CENTRALE", "DISPLAY 2 12 34");
		// Display events arrive on the link's thread, so the test pumps messages until the label
		// shows the text.
		Assert.True(Peer.WaitFor(() => Peer.Field<Label>(Keyboard, "_displayLine2").Text == "12 34"));
		Assert.True(Keyboard.Visible);
		Assert.Same(Field<MainMenu>("_menuKeyboard"), _form.Menu);
		Assert.Equal("CENTRALE", Peer.Field<Label>(Keyboard, "_displayLine1").Text);
		// "ACCEPTED SECURE" makes the lock picture visible.
		Assert.True(Peer.Field<PictureBox>(Keyboard, "_pictureBoxLock").Visible);
		// A resize fits both lines' font to the panel.
		Peer.Field<Panel>(Keyboard, "_panel").Width = 100;
		_form.Width += 10;
		Label line1 = Peer.Field<Label>(Keyboard, "_displayLine1");
		Assert.True(Peer.WaitFor(() => line1.Font.Size < 11F));
		Assert.Equal(line1.Font, Peer.Field<Label>(Keyboard, "_displayLine2").Font);
		using (Graphics graphics = Keyboard.CreateGraphics())
		{
			// The fitted font makes sixteen characters fill 90 to 100 pixels of the 100-pixel
			// panel.
			Assert.InRange(graphics.MeasureString("1234567890123456", line1.Font).Width, 90, 100);
		}
	}

	[Fact]
	public void AKeyPressReachesTheCentral()
	{
		Connect("ACCEPTED PLAIN");
		PictureButton f2 = Peer.Field<PictureButton>(Keyboard, "_buttonF2");
		// OnMouseDown is protected, so it is invoked by reflection to press F2 at (5, 5).
		typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.Invoke(f2, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
		// This read gives up after the peer's five-second receive timeout.
		Assert.Equal("KEY F2", _peer.Reader.ReadLine());
	}

	[Fact]
	public void TheBeepFlagIsKeptAndTheFlagsWrittenToTheConsole()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			// "10110" sets Beep, Led220 and LedDay, and those names are written to the console.
			Connect("ACCEPTED PLAIN", "BEHAVIOR 10110");
			Assert.True(Peer.WaitFor(() => Peer.Field<bool>(Keyboard, "_beep")));
			Assert.Contains(" Beep Led220 LedDay", output.ToString());
		}
		finally
		{
			Console.SetOut(console);
		}
	}

	[Fact]
	public void DisconnectGoesBackToTheConfigurationPage()
	{
		Connect("ACCEPTED PLAIN");
		Field<MenuItem>("_menuItemDisconnect").PerformClick();
		Assert.True(Field<ConfigurationPage>("_configurationPage").Visible);
		Assert.Same(Field<MainMenu>("_menuConfiguration"), _form.Menu);
		// A null read shows that the disconnect closed the socket.
		Assert.Null(_peer.Reader.ReadLine());
	}

	[Fact]
	public void EachFailureShowsItsMessageAndStaysOnTheConfigurationPage()
	{
		Assert.StartsWith("Le nom utilisateur ou mot de passe", Message(() => Connect("REFUSED")));
		// The proxy points at the peer's port, which nothing listens on after Dispose, so the web
		// check fails.
		WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + _peer.Port + "/");
		_peer.Dispose();
		Assert.StartsWith("Aucune connexion réseau", Message(() => Field<MenuItem>("_menuItemConnect").PerformClick()));
	}

	[Fact]
	public void ACentralThatDoesNotAnswerInTimeShowsItsMessage()
	{
		// With no lines given, the peer reads LOGIN and never answers, so no ACCEPTED comes.
		Assert.StartsWith("Impossible de se connecter", Message(() => Connect()));
	}

	[Fact]
	public void ALinkThatTheCentralDropsBringsBackTheConfigurationPage()
	{
		Connect("ACCEPTED PLAIN");
		Assert.True(Keyboard.Visible);
		// Closing the peer's side ends the read loop, and the lost link is reported with this
		// message.
		Assert.Equal("Plus de connexion disponible vers la centrale", Message(() => _peer.Dispose()));
	}

	[Fact]
	public void ClosingTheWindowStopsTheConnection()
	{
		Connect("ACCEPTED PLAIN");
		_form.Close();
		// Closing the window closes the link, which the peer sees as end of stream.
		Assert.Null(_peer.Reader.ReadLine());
	}
}
