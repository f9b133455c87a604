/*
 * Keeps a line-based TCP link to the alarm central. Start creates the client and hands the
 * connect, the LOGIN line and the read loop to a background thread, while Stop closes the client
 * from the caller's thread. Each received line is split at its first space and turned into one of
 * four events. The volatile flags are read and written by both threads. A Run whose client is no
 * longer _client ends silently, so a stopped or replaced link never raises ConnectionFailed.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Alnenex.Ikey
{
	/// <summary>
	/// Link to the alarm central: one text line per message over TCP. The link runs on a
	/// background thread and the events are raised on that thread.
	/// </summary>
	public class IPCom
	{
		public delegate void DisplayChangedEventHandler(object sender, DisplayChangedEventArgs e);
		public delegate void BehaviorChangedEventHandler(object sender, BehaviorChangedEventArgs e);

		public class DisplayChangedEventArgs : EventArgs
		{
			public int LineNumber;
			public string Text;
		}

		public class BehaviorChangedEventArgs : EventArgs
		{
			public bool Beep;
			public bool BackLight;
			public bool Led220;
			public bool LedDay;
			public bool Relay;
		}

		public event EventHandler ConnectionSucceeded;
		public event EventHandler ConnectionFailed;
		public event EventHandler BadCredentialsSet;
		public event DisplayChangedEventHandler DisplayChanged;
		public event BehaviorChangedEventHandler BehaviorChanged;

		private volatile bool _connected;
		private volatile bool _disconnecting;
		private volatile bool _secure;
		private TcpClient _client;
		private StreamWriter _writer;

		public bool Connected
		{
			get{ return _connected; }
		}

		public bool Disconnecting
		{
			get{ return _disconnecting; }
		}

		public bool Secure
		{
			get{ return _secure; }
		}

		public void Start(Site site)
		{
			_connected = false;
			_disconnecting = false;
			_secure = false;
			IPAddress address;
			// A host name such as "Bureau.example" leaves address null. The family then falls back
			// to IPv4, and Connect in Run throws, which ends in ConnectionFailed.
			IPAddress.TryParse(site.Address, out address);
			// The socket family has to match the address, so "::1" needs an IPv6 client.
			TcpClient client = new TcpClient((address != null) ? address.AddressFamily : AddressFamily.InterNetwork);
			_client = client;
			// The local client is captured rather than the field, so that Run can later tell
			// whether its link is still the current one.
			Thread thread = new Thread(delegate() { Run(client, address, site); });
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			// This is set before the close, so the read loop's exception is taken as a stop and no
			// ConnectionFailed is raised.
			_disconnecting = true;
			_connected = false;
			TcpClient client = _client;
			if (client != null) client.Close();
		}

		public void PushButton(string key)
		{
			// A write on a link that is going down is left to the reading thread to report.
			try
			{
				// _connected turns true only on ACCEPTED, so keys pressed before the login is
				// accepted are dropped.
				if (_connected) Send("KEY " + key);
			}
			catch (Exception)
			{
			}
		}

		private void Send(string line)
		{
			// The lock keeps a key press and the LOGIN write from interleaving.
			lock (this)
			{
				_writer.Write(line + "\n");
				_writer.Flush();
			}
		}

		private void Run(TcpClient client, IPAddress address, Site site)
		{
			try
			{
				client.Connect(address, int.Parse(site.Port));
				NetworkStream stream = client.GetStream();
				// The encoder has no byte-order mark, so the LOGIN line starts the stream as plain
				// text.
				_writer = new StreamWriter(stream, new UTF8Encoding(false));
				Send("LOGIN " + site.User + " " + site.Password);
				StreamReader reader = new StreamReader(stream, Encoding.UTF8);
				string line;
				// The loop ends at end of stream, when the link has been replaced, or after Stop.
				while ((line = reader.ReadLine()) != null && client == _client && !_disconnecting)
				{
					Receive(line);
				}
			}
			catch (Exception)
			{
			}
			if (client != _client || _disconnecting) return;
			_connected = false;
			// After a failure Disconnecting reads true, so callers can see that the link is down.
			_disconnecting = true;
			client.Close();
			try
			{
				if (ConnectionFailed != null) ConnectionFailed(this, EventArgs.Empty);
			}
			catch (Exception)
			{
			}
		}

		private void Receive(string line)
		{
			// The line is split into at most two parts, so the rest keeps its spaces: "DISPLAY 2
			// 12 34" gives "DISPLAY" and "2 12 34", then "2" and "12 34".
			string[] parts = line.Split(new char[]{' '}, 2);
			string rest = (parts.Length > 1) ? parts[1] : "";
			switch (parts[0])
			{
				case "ACCEPTED":
					// "ACCEPTED PLAIN" or a bare "ACCEPTED" leaves _secure false.
					_secure = (rest == "SECURE");
					_connected = true;
					if (ConnectionSucceeded != null) ConnectionSucceeded(this, EventArgs.Empty);
					break;
				case "REFUSED":
					if (BadCredentialsSet != null) BadCredentialsSet(this, EventArgs.Empty);
					break;
				case "DISPLAY":
					string[] display = rest.Split(new char[]{' '}, 2);
					DisplayChangedEventArgs displayArgs = new DisplayChangedEventArgs();
					// A line number that isn't an integer throws into Run's catch, which ends the
					// link with ConnectionFailed.
					displayArgs.LineNumber = int.Parse(display[0]);
					displayArgs.Text = (display.Length > 1) ? display[1] : "";
					if (DisplayChanged != null) DisplayChanged(this, displayArgs);
					break;
				case "BEHAVIOR":
					BehaviorChangedEventArgs behaviorArgs = new BehaviorChangedEventArgs();
					// Flags are read by position: "01001" sets BackLight and Relay. Fewer than
					// five characters throw, and the link ends.
					behaviorArgs.Beep = rest[0] == '1';
					behaviorArgs.BackLight = rest[1] == '1';
					behaviorArgs.Led220 = rest[2] == '1';
					behaviorArgs.LedDay = rest[3] == '1';
					behaviorArgs.Relay = rest[4] == '1';
					if (BehaviorChanged != null) BehaviorChanged(this, behaviorArgs);
					break;
			}
		}
	}
}
