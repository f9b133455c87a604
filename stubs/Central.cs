// Plain stand-in for the alarm central (a device that can't be had here) and, on a second
// loopback port, for the web page that Form1.IsConnectionAvailable asks for (answers 200 OK).
// Speaks the protocol of shared/PROTOCOL.md. Usage: Central.exe <port> <user> <password> <secure|plain> <web port>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

class Central
{
	static string _user;
	static string _password;
	static bool _secure;
	static object _one = new object();

	static void Main(string[] args)
	{
		int port = int.Parse(args[0]);
		_user = args[1];
		_password = args[2];
		_secure = args[3] == "secure";
		Listen(new TcpListener(IPAddress.Loopback, port), Serve);
		try
		{
			Listen(new TcpListener(IPAddress.IPv6Loopback, port), Serve);
		}
		catch (SocketException)
		{
			Console.WriteLine("no IPv6 loopback: 127.0.0.1 only");
		}
		Listen(new TcpListener(IPAddress.Loopback, int.Parse(args[4])), AnswerWeb);
		Console.WriteLine("central on port " + port + ", web check on port " + args[4]);
		Thread.Sleep(Timeout.Infinite);
	}

	static void Listen(TcpListener listener, Action<TcpClient> serve)
	{
		listener.Start();
		Thread thread = new Thread(delegate()
		{
			while (true)
			{
				using (TcpClient client = listener.AcceptTcpClient())
				{
					try { serve(client); }
					catch (IOException) { }
				}
			}
		});
		thread.IsBackground = true;
		thread.Start();
	}

	static void AnswerWeb(TcpClient client)
	{
		StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
		while (!string.IsNullOrEmpty(reader.ReadLine())) { }
		byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
		client.GetStream().Write(answer, 0, answer.Length);
	}

	// One keypad at a time: the other listener's keypad waits for this one to go.
	static void Serve(TcpClient client)
	{
		lock (_one)
		{
			StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
			StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
			writer.NewLine = "\n";
			writer.AutoFlush = true;
			string entry = "";
			bool[] flags = new bool[5];
			string line = reader.ReadLine();
			Console.WriteLine(line);
			if (line != "LOGIN " + _user + " " + _password)
			{
				writer.WriteLine("REFUSED");
				return;
			}
			writer.WriteLine("ACCEPTED " + (_secure ? "SECURE" : "PLAIN"));
			writer.WriteLine("DISPLAY 1 CENTRALE");
			writer.WriteLine("DISPLAY 2 ");
			writer.WriteLine("BEHAVIOR 00000");
			while ((line = reader.ReadLine()) != null)
			{
				Console.WriteLine(line);
				if (!line.StartsWith("KEY ")) continue;
				string key = line.Substring(4);
				int flag = Array.IndexOf(new string[]{ "M", "F1", "F2", "F3", "F4" }, key);
				if (flag >= 0)
				{
					flags[flag] = !flags[flag];
					string behavior = "";
					foreach (bool on in flags) behavior += on ? "1" : "0";
					writer.WriteLine("BEHAVIOR " + behavior);
				}
				else if (key == "C" || (key.Length == 1 && char.IsDigit(key[0])))
				{
					entry = (key == "C") ? "" : entry + key;
					writer.WriteLine("DISPLAY 2 " + entry);
				}
			}
		}
	}
}
