using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Alnenex.Ikey;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The test's own loopback peer: takes one connection and speaks lines.</summary>
class Peer : IDisposable
{
	TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
	TcpClient _client;
	public StreamReader Reader;

	public Peer() { _listener.Start(); }

	public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

	public Site Site()
	{
		Site site = new Site();
		site.Address = "127.0.0.1";
		site.Port = Port.ToString();
		site.User = "ADMIN";
		site.Password = "pass word";
		return site;
	}

	/// <summary>Accepts the keypad, answers its LOGIN with the lines given, returns the LOGIN line.</summary>
	public string Accept(params string[] lines)
	{
		_client = _listener.AcceptTcpClient();
		_client.ReceiveTimeout = 5000;
		Reader = new StreamReader(_client.GetStream(), Encoding.UTF8);
		string login = Reader.ReadLine();
		Send(lines);
		return login;
	}

	public void Send(params string[] lines)
	{
		byte[] data = Encoding.UTF8.GetBytes(string.Concat(Array.ConvertAll(lines, l => l + "\n")));
		_client.GetStream().Write(data, 0, data.Length);
	}

	public void Dispose()
	{
		if (_client != null) _client.Close();
		_listener.Stop();
	}

	/// <summary>Answers the web check once with 200 OK, as a proxy on this machine.</summary>
	public static void WebCheck()
	{
		Peer web = new Peer();
		WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + web.Port + "/");
		Thread answer = new Thread(() =>
		{
			web.Accept();
			while (web.Reader.ReadLine() != "") { }
			web.Send("HTTP/1.0 200 OK\r", "\r");
			web.Dispose();
		});
		answer.IsBackground = true;
		answer.Start();
	}

	public static T Field<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}

	/// <summary>Runs the window's messages until the condition holds, 5 s at most.</summary>
	public static bool WaitFor(Func<bool> condition)
	{
		for (DateTime end = DateTime.Now.AddSeconds(5); !condition(); Thread.Sleep(10))
		{
			if (DateTime.Now > end) return false;
			Application.DoEvents();
		}
		return true;
	}
}
