/*
 * Drives IPCom directly against a loopback Peer. One test disposes the peer before Start so that
 * nothing listens, and the other feeds accepted, display and behavior lines and then stops.
 * _failed records ConnectionFailed, which comes from the link's own thread.
 */
using System;
using System.Threading;
using Alnenex.Ikey;
using Xunit;

/// <summary>IPCom's own paths that the keypad tests don't take.</summary>
public class IPComTests : IDisposable
{
	IPCom _ipcom = new IPCom();
	Peer _peer = new Peer();
	ManualResetEvent _failed = new ManualResetEvent(false);

	public IPComTests() { _ipcom.ConnectionFailed += (s, e) => _failed.Set(); }

	public void Dispose()
	{
		_ipcom.Stop();
		_peer.Dispose();
	}

	[Fact]
	public void APortNobodyListensOnFailsTheConnection()
	{
		Site site = _peer.Site();
		_peer.Dispose();
		_ipcom.Start(site);
		// The event is raised on the background thread, hence the wait of up to five seconds.
		Assert.True(_failed.WaitOne(5000));
		Assert.True(_ipcom.Disconnecting);
		Assert.False(_ipcom.Connected);
	}

	[Fact]
	public void LinesBecomeEventsAndStopEndsTheLinkWithoutFailure()
	{
		IPCom.DisplayChangedEventArgs display = null;
		IPCom.BehaviorChangedEventArgs behavior = null;
		ManualResetEvent received = new ManualResetEvent(false);
		_ipcom.DisplayChanged += (s, e) => display = e;
		_ipcom.BehaviorChanged += (s, e) => { behavior = e; received.Set(); };
		_ipcom.Start(_peer.Site());
		_peer.Accept("ACCEPTED PLAIN", "DISPLAY 2 ", "BEHAVIOR 01001");
		// BehaviorChanged comes from the last line sent, and lines are handled in order, so the
		// display event has already arrived.
		Assert.True(received.WaitOne(5000));
		Assert.True(_ipcom.Connected);
		Assert.False(_ipcom.Secure);
		Assert.Equal(2, display.LineNumber);
		Assert.Equal("", display.Text);
		Assert.Equal(new[] { false, true, false, false, true }, new[] { behavior.Beep, behavior.BackLight, behavior.Led220, behavior.LedDay, behavior.Relay });
		_ipcom.Stop();
		// A null read shows that the peer saw the socket closed by Stop.
		Assert.Null(_peer.Reader.ReadLine());
		// The 300 ms give the reading thread time to end. Because Stop set Disconnecting first, no
		// failure is reported.
		Assert.False(_failed.WaitOne(300));
		Assert.False(_ipcom.Connected);
	}
}
