/*
 * Runs the main window, which switches between a configuration page and a keyboard page and swaps
 * the main menu to match. Connecting takes the Site from the configuration page and, unless its
 * address begins with 10. or 192., first checks for network access. A host name is resolved to an
 * IP address, then the shared IPCom is started and polled until it connects or gives up.
 * Connection-failure and bad-credential events from IPCom are queued onto the form's thread, and
 * each shows a message and returns to the configuration page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.ComponentModel;

namespace Alnenex.Ikey
{
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu _menuKeyboard;
		private System.Windows.Forms.MenuItem _menuItemStyle;
		private System.Windows.Forms.MenuItem _menuItemStyleClassic;
		private System.Windows.Forms.MenuItem _menuItemStyleHTC;
		private _keyboardPage _keyboardPage;
		private ConfigurationPage _configurationPage;
		private System.Windows.Forms.MainMenu _menuConfiguration;
		private System.Windows.Forms.MenuItem _menuItemConfiguration;
		private System.Windows.Forms.MenuItem _menuItemDisconnect;
		private System.Windows.Forms.MenuItem _menuItemConnect;
		private System.Windows.Forms.MenuItem _menuItemSave;
		private System.Windows.Forms.MenuItem _menuItemDelete;

		/// <summary>
		/// One connection object for the whole form, created in the constructor and handed to the
		/// keyboard page; disconnecting, bad credentials and closing the form all call Stop on it.
		/// </summary>
		private IPCom _ipcom;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this._menuKeyboard = new System.Windows.Forms.MainMenu();
			this._menuItemStyle = new System.Windows.Forms.MenuItem();
			this._menuItemStyleClassic = new System.Windows.Forms.MenuItem();
			this._menuItemStyleHTC = new System.Windows.Forms.MenuItem();
			this._menuConfiguration = new System.Windows.Forms.MainMenu();
			this._menuItemConfiguration = new System.Windows.Forms.MenuItem();
			this._menuItemDisconnect = new System.Windows.Forms.MenuItem();
			this._menuItemConnect = new System.Windows.Forms.MenuItem();
			this._menuItemSave = new System.Windows.Forms.MenuItem();
			this._menuItemDelete = new System.Windows.Forms.MenuItem();
			this._configurationPage = new Alnenex.Ikey.ConfigurationPage();
			this._keyboardPage = new Alnenex.Ikey._keyboardPage();
			this.SuspendLayout();
			// _menuKeyboard
			this._menuKeyboard.MenuItems.Add(this._menuItemStyle);
			this._menuKeyboard.MenuItems.Add(this._menuItemDisconnect);
			// _menuItemStyle
			this._menuItemStyle.MenuItems.Add(this._menuItemStyleClassic);
			this._menuItemStyle.MenuItems.Add(this._menuItemStyleHTC);
			this._menuItemStyle.Text = "Style";
			// _menuItemStyleClassic
			this._menuItemStyleClassic.Checked = true;
			this._menuItemStyleClassic.Text = "Classique";
			this._menuItemStyleClassic.Click += new System.EventHandler(this.MenuItemStyleClassic_Clicked);
			// _menuItemStyleHTC
			this._menuItemStyleHTC.Text = "HTC Touch";
			this._menuItemStyleHTC.Click += new System.EventHandler(this.MenuItemStyleHTC_Clicked);
			// _menuConfiguration
			this._menuConfiguration.MenuItems.Add(this._menuItemConfiguration);
			this._menuConfiguration.MenuItems.Add(this._menuItemConnect);
			// _menuItemConfiguration
			this._menuItemConfiguration.MenuItems.Add(this._menuItemSave);
			this._menuItemConfiguration.MenuItems.Add(this._menuItemDelete);
			this._menuItemConfiguration.Text = "Configuration";
			// _menuItemDisconnect
			this._menuItemDisconnect.Text = "Se déconnecter";
			this._menuItemDisconnect.Click += new System.EventHandler(this.MenuItemDisconnect_Clicked);
			// _menuItemConnect
			this._menuItemConnect.Text = "Se connecter";
			this._menuItemConnect.Click += new System.EventHandler(this.MenuItemConnect_Clicked);
			// _menuItemSave
			this._menuItemSave.Text = "Enregistrer";
			this._menuItemSave.Click += new System.EventHandler(MenuItemSave_Clicked);
			// _menuItemDelete
			this._menuItemDelete.Text = "Supprimer";
			this._menuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Clicked);
			// _configurationPage
			this._configurationPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this._configurationPage.Location = new System.Drawing.Point(0, 0);
			this._configurationPage.Name = "_configurationPage";
			this._configurationPage.Size = new System.Drawing.Size(240, 266);
			this._configurationPage.TabIndex = 1;
			// _keyboardPage
			this._keyboardPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this._keyboardPage.Location = new System.Drawing.Point(0, 0);
			this._keyboardPage.Name = "_keyboardPage";
			this._keyboardPage.Size = new System.Drawing.Size(240, 266);
			this._keyboardPage.TabIndex = 0;
			// Form1
			this.AutoScaleDimensions = new System.Drawing.SizeF(131F, 131F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(240, 266);
			this.Controls.Add(this._configurationPage);
			this.Controls.Add(this._keyboardPage);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this._menuKeyboard;
			this.Name = "Form1";
			this.Text = "AlneNex iKey";
			this.ResumeLayout(false);
		}
		#endregion

		private IContainer components = null;
		public Form1()
		{
			InitializeComponent();

			// Shows the configuration page and menu first, before any connection object exists.
			ShowPage("Configuration");

			_ipcom = new IPCom();
			_ipcom.ConnectionFailed += new EventHandler(IPCom_ConnectionFailed);
			_ipcom.BadCredentialsSet += new EventHandler(IPCom_BadCredentialsSet);
			_keyboardPage.IPCom = _ipcom;

			Closing+=new CancelEventHandler(Form1_Closing);
		}   

		private void IPCom_BadCredentialsSet(object sender, EventArgs e)
		{
			_ipcom.Stop();
			// BeginInvoke queues the message box and page switch on the form's thread, so this
			// handler returns without waiting for the user to close the dialog.
			this.BeginInvoke(new SimpleDelegate(BadCredentialsSet), null);
		}
		private void IPCom_ConnectionFailed(object sender, EventArgs e)
		{
			this.BeginInvoke(new SimpleDelegate(ConnectionFailed), null);
		}

		private delegate void SimpleDelegate();

		private void BadCredentialsSet()
		{
			MessageBox.Show("Le nom utilisateur ou mot de passe n'est pas reconnu. Veuillez svp vérifier vos informations d'utilisateur.");
			ShowPage("Configuration");
		}
		private void ConnectionFailed()
		{
			MessageBox.Show("Plus de connexion disponible vers la centrale");
			ShowPage("Configuration");
		}

		private void Form1_Closing(object sender, CancelEventArgs e)
		{
			_ipcom.Stop();
		}
		
		private void MenuItemConnect_Clicked(object sender, EventArgs e)
		{
			Cursor lastCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			
			try
			{
				Site site = _configurationPage.Site;
				
				// Addresses beginning with 10. or 192. skip the web probe, so such hosts can be
				// reached without outside network access.
				if (!site.Address.StartsWith("10.") && 
					!site.Address.StartsWith("192."))
				{
					if (!IsConnectionAvailable())
					{
						MessageBox.Show("Aucune connexion réseau disponible sur votre PDA, veuillez svp vérifier vos paramètres Wifi ou GPRS/3G.");
						return;							
					}
				}
				
				try
				{
					// Parse succeeding means the address is already a literal IP and needs no
					// lookup.
					IPAddress.Parse(site.Address);
				}
				catch(Exception)
				{
					try
					{
						// Replaces Address on the Site returned by the page with the first
						// resolved address, so Start always receives a literal IP.
						site.Address = Dns.GetHostEntry(site.Address).AddressList[0].ToString();
					}
					catch(Exception)
					{
						MessageBox.Show("Impossible de résoudre l'adresse de connexion, vérifier si l'adresse de connexion a été correctement encodée");
						return;
					}
				}
				

				_ipcom.Start(site);
				
				DateTime startTime = DateTime.Now;
				// Polls every millisecond for up to about 5 seconds; if Disconnecting turns true
				// first, the loop ends without the timeout message and, since Connected is false,
				// the page does not change.
				while (!_ipcom.Connected && !_ipcom.Disconnecting )
				{
					if (DateTime.Now.Subtract(startTime).TotalSeconds> 5)
					{
						MessageBox.Show("Impossible de se connecter sur la centrale, vérifier vos paramètres de connexion");
						return;
					}
					Thread.Sleep(1);
				}
				if (_ipcom.Connected) ShowPage("Keyboard");
			}
			finally
			{
				Cursor.Current = lastCursor;
			}
		}

		private void MenuItemDisconnect_Clicked(object sender, EventArgs e)
		{
			_ipcom.Stop();
			ShowPage("Configuration");
		}

		private void ShowPage(string page)
		{
			// Any name other than "Keyboard" or "Configuration" hides both pages and leaves the
			// current menu in place.
			_keyboardPage.Visible = (page == "Keyboard");
			_configurationPage.Visible = (page == "Configuration");

			switch(page)
			{
				case "Keyboard":
					Menu = _menuKeyboard;
					break;
				case "Configuration":
					Menu = _menuConfiguration;
					break;
			}			
		}

		private void MenuItemSave_Clicked(object sender, EventArgs e)
		{
			_configurationPage.SaveCurrent();
		}
		
		private void MenuItemDelete_Clicked(object sender, EventArgs e)
		{
			_configurationPage.DeleteCurrent();
		}

		/// <summary>
		/// Reports true only if a web request to a fixed external page returns a response; any
		/// exception, including a timeout, counts as no connection.
		/// </summary>
		private bool IsConnectionAvailable()
		{
			Uri webpage = new Uri("http://www.google.com/");
			WebRequest webrequest = WebRequest.Create(webpage);
			try
			{
				WebResponse webresponse = webrequest.GetResponse();
				webresponse.Close();
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}
		
		private void MenuItemStyleClassic_Clicked(object sender, EventArgs e)
		{
			// The two style items are kept mutually exclusive, and the skin name passed on matches
			// the checked item.
			_menuItemStyleClassic.Checked  = true;
			_menuItemStyleHTC.Checked  = false;
			_keyboardPage.SetSkin("CLASSIC");
		}

		private void MenuItemStyleHTC_Clicked(object sender, EventArgs e)
		{
			_menuItemStyleClassic.Checked  = false;
			_menuItemStyleHTC.Checked  = true;
			_keyboardPage.SetSkin("HTC");
		}
	}
}
