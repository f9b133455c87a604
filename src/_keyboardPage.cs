/*
 * Runs a keypad page: a two-line text panel, sixteen picture buttons and a lock icon. Each button
 * press plays a touch sound and sends the button's Text to the assigned IPCom object. IPCom events
 * for display text, behavior flags and connection status are queued onto the UI thread with
 * BeginInvoke, where private methods update the labels, the beep flag and the lock icon. A 500 ms
 * timer keeps beeping while that flag is set and the page is visible. SetSkin picks the image list
 * and colors, so both image lists must hold at least six images in the order it indexes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alnenex.Ikey
{
	public class _keyboardPage : UserControl
	{
		private IPCom _ipcom;
		private Sound _touchSound;
		private Sound _beepSound;
		/// <summary>
		/// Written only by ChangeBehavior and read only by Timer_Tick, both on the UI thread.
		/// </summary>
		private bool _beep;
		private Panel _panel;
		private Label _displayLine2;
		private Label _displayLine1;
		private Alnenex.Ikey.PictureButton _buttonC;
		private Alnenex.Ikey.PictureButton _button9;
		private Alnenex.Ikey.PictureButton _button8;
		private Alnenex.Ikey.PictureButton _button7;
		private Alnenex.Ikey.PictureButton _button0;
		private Alnenex.Ikey.PictureButton _button6;
		private Alnenex.Ikey.PictureButton _button5;
		private Alnenex.Ikey.PictureButton _button4;
		private Alnenex.Ikey.PictureButton _buttonM;
		private Alnenex.Ikey.PictureButton _button2;
		private Alnenex.Ikey.PictureButton _button1;
		private Alnenex.Ikey.PictureButton _buttonF4;
		private Alnenex.Ikey.PictureButton _buttonF2;
		private Alnenex.Ikey.PictureButton _button3;
		private Alnenex.Ikey.PictureButton _buttonF3;
		private Alnenex.Ikey.PictureButton _buttonF1;
		private System.Windows.Forms.ImageList _imagesHTC;
		private System.Windows.Forms.ImageList _imagesClassic;
		private PictureBox _pictureBoxLock;

		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Signatures match the private UI-thread methods below, so event data can be passed to
		/// BeginInvoke as an object array.
		/// </summary>
		private delegate void BehaviorChangedDelegate(bool beep, bool backLight, bool led220, bool ledDay, bool relay);
		private delegate void ConnectionSuccessfullDelegate(bool secure);
		private delegate void DisplayChangedDelegate(int lineNumber, string text);
		//======================================================================
		public _keyboardPage()
		{
			// Dieser Aufruf ist für den Windows.Forms-Designer erforderlich.
			InitializeComponent();

			// All sixteen buttons share one handler, which tells keys apart only by the button's
			// Text set in InitializeComponent.
			_buttonF1.MouseDown += new MouseEventHandler(this.Button_MouseDown);
			_buttonF2.MouseDown += new MouseEventHandler(this.Button_MouseDown);
			_buttonF3.MouseDown += new MouseEventHandler(this.Button_MouseDown);
			_buttonF4.MouseDown += new MouseEventHandler(this.Button_MouseDown);
			_button0.MouseDown += new MouseEventHandler(this.Button_MouseDown);
			_button1.MouseDown += new MouseEventHandler(this.Button_MouseDown);
			_button2.MouseDown += new MouseEventHandler(this.Button_MouseDown);
			_button3.MouseDown += new MouseEventHandler(this.Button_MouseDown);
			_button4.MouseDown += new MouseEventHandler(this.Button_MouseDown);
			_button5.MouseDown += new MouseEventHandler(this.Button_MouseDown);
			_button6.MouseDown += new MouseEventHandler(this.Button_MouseDown);
			_button7.MouseDown += new MouseEventHandler(this.Button_MouseDown);
			_button8.MouseDown += new MouseEventHandler(this.Button_MouseDown);
			_button9.MouseDown += new MouseEventHandler(this.Button_MouseDown);
			_buttonM.MouseDown += new MouseEventHandler(this.Button_MouseDown);
			_buttonC.MouseDown += new MouseEventHandler(this.Button_MouseDown);
			//
			_touchSound = new Sound(new System.IO.MemoryStream(Properties.Resources.touch));

			// Both sounds are built once from embedded resources and reused on every press or
			// tick.
			_beepSound = new Sound(new System.IO.MemoryStream(Properties.Resources.beep));
			//
			Resize+=new EventHandler(KeyboardPage_Resize);
			//
			// The timer belongs to components, so disposing the page stops it.
			components = new System.ComponentModel.Container();
			// A Windows Forms timer raises Tick on the UI thread, so Timer_Tick can read Visible
			// and _beep without marshalling.
			Timer timer = new System.Windows.Forms.Timer(components);
			timer.Interval  = 500;
			timer.Enabled = true;
			timer.Tick += new EventHandler(Timer_Tick);
			// Must run after InitializeComponent, because it reads the image lists and buttons
			// created there; the page starts in the classic skin.
			SetSkin("CLASSIC");
		}
		//----------------------------------------------------------------------
		private void KeyboardPage_Resize(object sender, System.EventArgs e)
		{
			// OnPaint: there is no device context for drawing here.
			Paint+=new PaintEventHandler(KeyboardPage_Paint);
		}
		//----------------------------------------------------------------------
		private void KeyboardPage_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Together with the resize handler, this runs once on the first paint after a resize
			// and then unsubscribes itself.
			Font font = new Font("Courier New",11F,FontStyle.Bold);

			// Shrinks from 11 pt in 0.1 pt steps until the sixteen-character sample fits the panel
			// width. For example, if 11 pt measures 230 px on a 210 px panel, it tries 10.9, 10.8
			// and so on until the width is at most 210. It stops at about 6 pt even if the sample
			// still does not fit.
			for(; font.Size > 6F; font = new Font(font.Name, (float)(font.Size - 0.1), font.Style))
			{
				SizeF size = e.Graphics.MeasureString("1234567890123456", font);
				if(size.Width<=_panel.Width)
				{
					break;
				}
			}

			// Both lines get the same fitted font, so they stay the same size.
			_displayLine1.Font = font;
			_displayLine2.Font = font;
			//
			Paint-=new PaintEventHandler(KeyboardPage_Paint);			
		}
		//----------------------------------------------------------------------
		// looking for an event that is called every time after the user control has become visible
		private void Timer_Tick(object sender, EventArgs e)
		{
			// Checked every 500 ms, so the sound repeats until a behavior update clears the flag
			// or the page is hidden.
			if (Visible == true && _beep) _beepSound.Play();
		}
		//######################################################################
		public IPCom IPCom
		{
			get {return _ipcom;}
			// The value is dereferenced right away, so null cannot be assigned; it must be set
			// before the first button press.
			set 
			{
				_ipcom = value;
				_ipcom.DisplayChanged += new IPCom.DisplayChangedEventHandler(this.IPCom_DisplayChanged);
				_ipcom.BehaviorChanged += new IPCom.BehaviorChangedEventHandler(this.IPCom_BehaviorChanged);
				_ipcom.ConnectionSucceeded += new EventHandler(this.IPCom_ConnectionSucceeded);
			}
		}
		//----------------------------------------------------------------------
		public void SetSkin(string skin)
		{
			//... get the images for the actual skin ...
			System.Windows.Forms.ImageList.ImageCollection images = null;		
			// Any name other than "HTC" or "CLASSIC" leaves images null, and the first assignment
			// below then throws a NullReferenceException.
			switch (skin)
			{
				case "HTC":
					images = _imagesHTC.Images;
					BackColor = Color.FromArgb(64,64,64);
					_panel.BackColor = Color.White;
					break;
				case "CLASSIC":
					images = _imagesClassic.Images;
					BackColor = Color.White;
					_panel.BackColor = Color.FromArgb(128, 192, 255);
					break;
			}
		
			//... and assign it to the controls ...
			_button0.BackgroundImage = images[0];
			// Digit keys use images 0 and 1; keys 2, 4, 6 and 8 also get arrow markers in up,
			// left, right and down order.
			_button0.PressedImage = images[1];
			_button1.BackgroundImage = images[0];
			_button1.PressedImage = images[1];
			_button2.BackgroundImage = images[0];
			_button2.PressedImage = images[1];
			_button2.Arrow = "UP";
			_button3.BackgroundImage = images[0];
			_button3.PressedImage = images[1];
			_button4.BackgroundImage = images[0];
			_button4.PressedImage = images[1];
			_button4.Arrow = "LEFT";
			_button5.BackgroundImage = images[0];
			_button5.PressedImage = images[1];
			_button6.BackgroundImage = images[0];
			_button6.PressedImage = images[1];
			_button6.Arrow = "RIGHT";
			_button7.BackgroundImage = images[0];
			_button7.PressedImage = images[1];
			_button8.BackgroundImage = images[0];
			_button8.PressedImage = images[1];
			_button8.Arrow = "DOWN";
			_button9.BackgroundImage = images[0];
			_button9.PressedImage = images[1];
			//
			_buttonF1.BackgroundImage = images[4];
			// Function keys use images 4 (normal) and 5 (pressed).
			_buttonF1.PressedImage = images[5];
			_buttonF2.BackgroundImage = images[4];
			_buttonF2.PressedImage = images[5];
			_buttonF3.BackgroundImage = images[4];
			_buttonF3.PressedImage = images[5];
			_buttonF4.BackgroundImage = images[4];
			_buttonF4.PressedImage = images[5];
			//
			_buttonM.BackgroundImage = images[2];
			// M and C use images 2 (normal) and 3 (pressed).
			_buttonM.PressedImage = images[3];
			_buttonC.BackgroundImage = images[2];
			_buttonC.PressedImage = images[3];
		}
		//######################################################################
		private void Button_MouseDown(object sender, MouseEventArgs e)
		{
			_touchSound.Play();
			// The sent value is the key label, such as "7", "F2", "M" or "C".
			_ipcom.PushButton(((PictureButton)sender).Text);
		}
		//######################################################################
		private void IPCom_BehaviorChanged(object sender, IPCom.BehaviorChangedEventArgs e)
		{
			// InvokeRequired: the set Text was called from a different thread than the one the underlying windows handle
			// was created on
			// Invoke/BeginInvoke: execute an operation on the thread that created this control
			BehaviorChangedDelegate behaviorChangedDelegate= new BehaviorChangedDelegate(ChangeBehavior);
			// BeginInvoke queues ChangeBehavior on the UI thread and returns without waiting,
			// which requires the control's handle to exist. Only the beep flag is used; the other
			// flags are just logged. The log names each set flag, so Beep and Relay give " Beep
			// Relay".
			BeginInvoke(behaviorChangedDelegate, new object[]{e.Beep, e.BackLight, e.Led220, e.LedDay, e.Relay});
			Console.WriteLine(((e.Beep)?" Beep":"") + 
				((e.BackLight)?" Backlight":"") +
				((e.Led220)?" Led220":"") +
				((e.LedDay)?" LedDay":"") +
				((e.Relay)?" Relay":""));
		}
		//======================================================================
		private void IPCom_DisplayChanged(object sender, IPCom.DisplayChangedEventArgs e)
		{
			// OnPaint: there is no device context for drawing here.
			// do in another way:
			DisplayChangedDelegate displayChangedDelegate= new DisplayChangedDelegate(ChangeDisplay);
			// Queued instead of setting Text directly, because this event may arrive on a thread
			// other than the UI thread.
			BeginInvoke(displayChangedDelegate, new object[]{e.LineNumber, e.Text});
		}
		//----------------------------------------------------------------------
		private void IPCom_ConnectionSucceeded(object sender, EventArgs e)
		{
			ConnectionSuccessfullDelegate connectionSuccessfullDelegate = new ConnectionSuccessfullDelegate(ConnectionSuccessfull);
			// Secure is read when the event fires, on the raising thread, and then passed by value
			// to the UI thread.
			BeginInvoke(connectionSuccessfullDelegate, new object[]{_ipcom.Secure});
		}
		//----------------------------------------------------------------------
		private void ChangeDisplay(int lineNumber, string text)
		{
			// Line numbers other than 1 or 2 are ignored.
			switch (lineNumber)
			{
				case 1:
					_displayLine1.Text = text;
					break;
				case 2:
					_displayLine2.Text = text;
					break;
			}
		}
		//----------------------------------------------------------------------
		private void ChangeBehavior(bool beep, bool backLight, bool led220, bool ledDay, bool relay)
		{
			_beep = beep;
		}
		//----------------------------------------------------------------------
		private void ConnectionSuccessfull(bool secure)
		{
			// The lock icon is shown for secure connections and hidden otherwise.
			_pictureBoxLock.Visible = secure;
		}
		//======================================================================
		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// This also disposes the beep timer created in the constructor, so ticks stop.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_keyboardPage));
			this._panel = new System.Windows.Forms.Panel();
			this._displayLine2 = new System.Windows.Forms.Label();
			this._displayLine1 = new System.Windows.Forms.Label();
			this._buttonC = new Alnenex.Ikey.PictureButton();
			this._button9 = new Alnenex.Ikey.PictureButton();
			this._button8 = new Alnenex.Ikey.PictureButton();
			this._button7 = new Alnenex.Ikey.PictureButton();
			this._button0 = new Alnenex.Ikey.PictureButton();
			this._button6 = new Alnenex.Ikey.PictureButton();
			this._button5 = new Alnenex.Ikey.PictureButton();
			this._button4 = new Alnenex.Ikey.PictureButton();
			this._buttonM = new Alnenex.Ikey.PictureButton();
			this._button2 = new Alnenex.Ikey.PictureButton();
			this._button1 = new Alnenex.Ikey.PictureButton();
			this._buttonF4 = new Alnenex.Ikey.PictureButton();
			this._buttonF2 = new Alnenex.Ikey.PictureButton();
			this._button3 = new Alnenex.Ikey.PictureButton();
			this._buttonF3 = new Alnenex.Ikey.PictureButton();
			this._buttonF1 = new Alnenex.Ikey.PictureButton();
			this._imagesHTC = new System.Windows.Forms.ImageList();
			this._imagesClassic = new System.Windows.Forms.ImageList();
			this._pictureBoxLock = new System.Windows.Forms.PictureBox();
			this._panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _panel
			// 
			this._panel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(192)), ((System.Byte)(255)));
			this._panel.Controls.Add(this._displayLine2);
			this._panel.Controls.Add(this._displayLine1);
			this._panel.Location = new System.Drawing.Point(55, 10);
			this._panel.Name = "_panel";
			this._panel.Size = new System.Drawing.Size(210, 55);
			// 
			// _displayLine2
			// 
			this._displayLine2.Font = new System.Drawing.Font("Courier New", 11.0F, System.Drawing.FontStyle.Bold);
			this._displayLine2.Location = new System.Drawing.Point(0, 30);
			this._displayLine2.Name = "_displayLine2";
			this._displayLine2.Size = new System.Drawing.Size(210, 30);
			this._displayLine2.Text = "1234567890123456";
			this._displayLine2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// _displayLine1
			// 
			this._displayLine1.Font = new System.Drawing.Font("Courier New", 11.0F, System.Drawing.FontStyle.Bold);
			this._displayLine1.Location = new System.Drawing.Point(0, 2);
			this._displayLine1.Name = "_displayLine1";
			this._displayLine1.Size = new System.Drawing.Size(210, 30);
			this._displayLine1.Text = "1234567890123456";
			this._displayLine1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// _imagesHTC
			// 
			this._imagesHTC.ImageSize = new System.Drawing.Size(88, 88);
			this._imagesHTC.Images.Clear();
			this._imagesHTC.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this._imagesHTC.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			this._imagesHTC.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
			this._imagesHTC.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
			this._imagesHTC.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
			this._imagesHTC.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
			// 
			// _imagesClassic
			// 
			this._imagesClassic.ImageSize = new System.Drawing.Size(88, 88);
			this._imagesClassic.Images.Clear();
			this._imagesClassic.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
			this._imagesClassic.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
			this._imagesClassic.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
			this._imagesClassic.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
			this._imagesClassic.Images.Add(((System.Drawing.Image)(resources.GetObject("resource10"))));
			this._imagesClassic.Images.Add(((System.Drawing.Image)(resources.GetObject("resource11"))));
			// 
			// _buttonC
			// 
			this._buttonC.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._buttonC.BackgroundImage = null;
			this._buttonC.Font = new System.Drawing.Font("Courier New", 12.0F, System.Drawing.FontStyle.Bold);
			this._buttonC.ForeColor = System.Drawing.Color.White;
			this._buttonC.Location = new System.Drawing.Point(163, 281);
			this._buttonC.Name = "_buttonC";
			this._buttonC.Size = new System.Drawing.Size(60, 60);
			this._buttonC.TabIndex = 34;
			this._buttonC.Text = "C";
			// 
			// _button9
			// 
			this._button9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._button9.BackgroundImage = null;
			this._button9.Font = new System.Drawing.Font("Courier New", 12.0F, System.Drawing.FontStyle.Bold);
			this._button9.ForeColor = System.Drawing.Color.White;
			this._button9.Location = new System.Drawing.Point(163, 215);
			this._button9.Name = "_button9";
			this._button9.Size = new System.Drawing.Size(60, 60);
			this._button9.TabIndex = 33;
			this._button9.Text = "9";
			// 
			// _button8
			// 
			this._button8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._button8.BackgroundImage = null;
			this._button8.Font = new System.Drawing.Font("Courier New", 12.0F, System.Drawing.FontStyle.Bold);
			this._button8.ForeColor = System.Drawing.Color.White;
			this._button8.Location = new System.Drawing.Point(97, 215);
			this._button8.Name = "_button8";
			this._button8.Size = new System.Drawing.Size(60, 60);
			this._button8.TabIndex = 32;
			this._button8.Text = "8";
			// 
			// _button7
			// 
			this._button7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._button7.BackgroundImage = null;
			this._button7.Font = new System.Drawing.Font("Courier New", 12.0F, System.Drawing.FontStyle.Bold);
			this._button7.ForeColor = System.Drawing.Color.White;
			this._button7.Location = new System.Drawing.Point(31, 215);
			this._button7.Name = "_button7";
			this._button7.Size = new System.Drawing.Size(60, 60);
			this._button7.TabIndex = 31;
			this._button7.Text = "7";
			// 
			// _button0
			// 
			this._button0.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._button0.BackgroundImage = null;
			this._button0.Font = new System.Drawing.Font("Courier New", 12.0F, System.Drawing.FontStyle.Bold);
			this._button0.ForeColor = System.Drawing.Color.White;
			this._button0.Location = new System.Drawing.Point(97, 281);
			this._button0.Name = "_button0";
			this._button0.Size = new System.Drawing.Size(60, 60);
			this._button0.TabIndex = 30;
			this._button0.Text = "0";
			// 
			// _button6
			// 
			this._button6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._button6.BackgroundImage = null;
			this._button6.Font = new System.Drawing.Font("Courier New", 12.0F, System.Drawing.FontStyle.Bold);
			this._button6.ForeColor = System.Drawing.Color.White;
			this._button6.Location = new System.Drawing.Point(163, 149);
			this._button6.Name = "_button6";
			this._button6.Size = new System.Drawing.Size(60, 60);
			this._button6.TabIndex = 29;
			this._button6.Text = "6";
			// 
			// _button5
			// 
			this._button5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._button5.BackgroundImage = null;
			this._button5.Font = new System.Drawing.Font("Courier New", 12.0F, System.Drawing.FontStyle.Bold);
			this._button5.ForeColor = System.Drawing.Color.White;
			this._button5.Location = new System.Drawing.Point(97, 149);
			this._button5.Name = "_button5";
			this._button5.Size = new System.Drawing.Size(60, 60);
			this._button5.TabIndex = 28;
			this._button5.Text = "5";
			// 
			// _button4
			// 
			this._button4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._button4.BackgroundImage = null;
			this._button4.Font = new System.Drawing.Font("Courier New", 12.0F, System.Drawing.FontStyle.Bold);
			this._button4.ForeColor = System.Drawing.Color.White;
			this._button4.Location = new System.Drawing.Point(31, 149);
			this._button4.Name = "_button4";
			this._button4.Size = new System.Drawing.Size(60, 60);
			this._button4.TabIndex = 27;
			this._button4.Text = "4";
			// 
			// _buttonM
			// 
			this._buttonM.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._buttonM.BackgroundImage = null;
			this._buttonM.Font = new System.Drawing.Font("Courier New", 12.0F, System.Drawing.FontStyle.Bold);
			this._buttonM.ForeColor = System.Drawing.Color.White;
			this._buttonM.Location = new System.Drawing.Point(31, 281);
			this._buttonM.Name = "_buttonM";
			this._buttonM.Size = new System.Drawing.Size(60, 60);
			this._buttonM.TabIndex = 26;
			this._buttonM.Text = "M";
			// 
			// _button2
			// 
			this._button2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._button2.BackgroundImage = null;
			this._button2.Font = new System.Drawing.Font("Courier New", 12.0F, System.Drawing.FontStyle.Bold);
			this._button2.ForeColor = System.Drawing.Color.White;
			this._button2.Location = new System.Drawing.Point(97, 83);
			this._button2.Name = "_button2";
			this._button2.Size = new System.Drawing.Size(60, 60);
			this._button2.TabIndex = 24;
			this._button2.Text = "2";
			// 
			// _button1
			// 
			this._button1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._button1.BackgroundImage = null;
			this._button1.Font = new System.Drawing.Font("Courier New", 12.0F, System.Drawing.FontStyle.Bold);
			this._button1.ForeColor = System.Drawing.Color.White;
			this._button1.Location = new System.Drawing.Point(31, 83);
			this._button1.Name = "_button1";
			this._button1.Size = new System.Drawing.Size(60, 60);
			this._button1.TabIndex = 23;
			this._button1.Text = "1";
			// 
			// _buttonF4
			// 
			this._buttonF4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._buttonF4.BackgroundImage = null;
			this._buttonF4.Font = new System.Drawing.Font("Courier New", 12.0F, System.Drawing.FontStyle.Bold);
			this._buttonF4.ForeColor = System.Drawing.Color.White;
			this._buttonF4.Location = new System.Drawing.Point(229, 281);
			this._buttonF4.Name = "_buttonF4";
			this._buttonF4.Size = new System.Drawing.Size(60, 60);
			this._buttonF4.TabIndex = 22;
			this._buttonF4.Text = "F4";
			// 
			// _buttonF2
			// 
			this._buttonF2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._buttonF2.BackgroundImage = null;
			this._buttonF2.Font = new System.Drawing.Font("Courier New", 12.0F, System.Drawing.FontStyle.Bold);
			this._buttonF2.ForeColor = System.Drawing.Color.White;
			this._buttonF2.Location = new System.Drawing.Point(229, 149);
			this._buttonF2.Name = "_buttonF2";
			this._buttonF2.Size = new System.Drawing.Size(60, 60);
			this._buttonF2.TabIndex = 20;
			this._buttonF2.Text = "F2";
			// 
			// _button3
			// 
			this._button3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._button3.BackgroundImage = null;
			this._button3.Font = new System.Drawing.Font("Courier New", 12.0F, System.Drawing.FontStyle.Bold);
			this._button3.ForeColor = System.Drawing.Color.White;
			this._button3.Location = new System.Drawing.Point(163, 83);
			this._button3.Name = "_button3";
			this._button3.Size = new System.Drawing.Size(60, 60);
			this._button3.TabIndex = 25;
			this._button3.Text = "3";
			// 
			// _buttonF3
			// 
			this._buttonF3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._buttonF3.BackgroundImage = null;
			this._buttonF3.Font = new System.Drawing.Font("Courier New", 12.0F, System.Drawing.FontStyle.Bold);
			this._buttonF3.ForeColor = System.Drawing.Color.White;
			this._buttonF3.Location = new System.Drawing.Point(229, 215);
			this._buttonF3.Name = "_buttonF3";
			this._buttonF3.Size = new System.Drawing.Size(60, 60);
			this._buttonF3.TabIndex = 21;
			this._buttonF3.Text = "F3";
			// 
			// _buttonF1
			// 
			this._buttonF1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this._buttonF1.BackgroundImage = null;
			this._buttonF1.Font = new System.Drawing.Font("Courier New", 12.0F, System.Drawing.FontStyle.Bold);
			this._buttonF1.ForeColor = System.Drawing.Color.White;
			this._buttonF1.Location = new System.Drawing.Point(229, 83);
			this._buttonF1.Name = "_buttonF1";
			this._buttonF1.Size = new System.Drawing.Size(60, 60);
			this._buttonF1.TabIndex = 19;
			this._buttonF1.Text = "F1";
			// 
			// _pictureBoxLock
			// 
			this._pictureBoxLock.Image = ((System.Drawing.Image)(resources.GetObject("_pictureBoxLock.Image")));
			this._pictureBoxLock.Location = new System.Drawing.Point(31, 26);
			this._pictureBoxLock.Name = "_pictureBoxLock";
			this._pictureBoxLock.Size = new System.Drawing.Size(16, 16);
			// 
			// _keyboardPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(131F, 131F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this._pictureBoxLock);
			this.Controls.Add(this._panel);
			this.Controls.Add(this._buttonC);
			this.Controls.Add(this._button9);
			this.Controls.Add(this._button8);
			this.Controls.Add(this._button7);
			this.Controls.Add(this._button0);
			this.Controls.Add(this._button6);
			this.Controls.Add(this._button5);
			this.Controls.Add(this._button4);
			this.Controls.Add(this._buttonM);
			this.Controls.Add(this._button2);
			this.Controls.Add(this._button1);
			this.Controls.Add(this._buttonF4);
			this.Controls.Add(this._buttonF2);
			this.Controls.Add(this._button3);
			this.Controls.Add(this._buttonF3);
			this.Controls.Add(this._buttonF1);
			this.Name = "_keyboardPage";
			this.Size = new System.Drawing.Size(320, 360);
			this._panel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
