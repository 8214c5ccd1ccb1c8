/*
 * Covers three parts of the network code: the growable BinaryStream buffer, the battle-server
 * manager talking to a local LobbyServer, and the ENet acknowledge and verify-connect handlers on
 * peers built byte by byte. Wait polls a condition every 10 ms, up to 300 times, because the
 * manager's replies arrive asynchronously. Peer, Host, Sent, Ack and Verify lay out just the
 * fields the handlers read: peer state at byte 24, self-linked list heads from byte 164, and host
 * time at byte 40.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

[Collection("Statics")]
public unsafe class NetworkTests
{
	static byte* Mem(int n) => (byte*)Module1.@new((uint)n);
	static sbyte* S(string s) => (sbyte*)Marshal.StringToHGlobalAnsi(s);
	static std.basic_string* Str(string s) { var h = (std.basic_string*)Mem(28); Module1.StringAssign(h, S(s)); return h; }
	static bool Wait(Func<bool> done) { for (int i = 0; i < 300 && !done(); i++) Thread.Sleep(10); return done(); }

	[Fact]
	public void StreamReservesPastCapacityKeepsBytesAndFailsPastItsEnd()
	{
		// The stream starts with a 16-byte buffer at byte 8 and a capacity of 16 at byte 12.
		var st = (BinaryStream*)Mem(24);
		*(int*)((byte*)st + 8) = (int)Module1.realloc(null, 16);
		*(int*)((byte*)st + 12) = 16;
		Module1.BinaryStream_WriteString(st, Str("abcdefgh"));
		Module1.BinaryStream_WriteString(st, Str(new string('x', 24)));
		// Each string takes 4 bytes plus its characters: 12 + 28 = 40 written, and the capacity
		// has grown from 16 to 64.
		Assert.Equal(64, *(int*)((byte*)st + 12));
		Assert.Equal(40, *(int*)((byte*)st + 16));
		var r = Str("");
		Module1.BinaryStream_Rewind(st);
		Module1.BinaryStream_ReadString(st, r);
		Assert.Equal("abcdefgh", new string(Module1.StringCStr(r)));
		Module1.BinaryStream_ReadString(st, r);
		Assert.Equal(new string('x', 24), new string(Module1.StringCStr(r)));
		Assert.False(Module1.BinaryInputStream_IsFailed((BinaryInputStream*)st));
		Module1.BinaryStream_Clear(st);
		// Clear keeps the 64-byte buffer; reading after it fails and sets the failed state that
		// both the input and output views report.
		Assert.Equal(64, *(int*)((byte*)st + 12));
		Module1.BinaryStream_ReadString(st, r);
		Assert.True(Module1.BinaryInputStream_IsFailed((BinaryInputStream*)st));
		Assert.True(Module1.BinaryOutputStream_IsFailed((BinaryOutputStream*)st));
	}

	static byte* Manager()
	{
		// Resets with false, so no socket close is requested.
		var m = Mem(260);
		Module1.BattleServerManager_Reset((BattleServerManager*)m, false);
		return m;
	}

	/// <summary>
	/// The view holds the manager at byte 40; updating it until byte 248 (set by CreateRoom)
	/// returns to 0 waits for the server's answer.
	/// </summary>
	static bool Reply(byte* m)
	{
		var view = Mem(44);
		*(int*)(view + 40) = (int)m;
		return Wait(() => { Module1.MenuBattleServer_Update((MenuBattleServer*)view, 0.02f); return m[248] == 0; });
	}

	[Fact]
	public void CreateRoomArrivesWithItsStringsAndEverySixthUpdateSendsKeepAlive()
	{
		// Port 0 lets LobbyServer pick a free port, which the manager is then pointed at.
		using var server = new LobbyServer(0);
		Module1.BattleServerPort = server.Port;
		var m = Manager();
		Module1.BattleServerManager_CreateRoom((BattleServerManager*)m, S("room"), S("pw"), S("me"), S("FR"));
		Assert.Equal(1, m[248]);
		Assert.True(Reply(m));
		// Byte 236 marks the room as held and int 252 is the error code, 0 on success.
		Assert.Equal(1, m[236]);
		Assert.Equal(0, *(int*)(m + 252));
		Assert.Equal(1101, server.Requests[0].Code);
		Assert.Equal(new[] { "room", "pw", "me", "FR" }, server.Requests[0].Texts);
		// Seven updates must yield exactly two keep-alive requests; the sleep gives any extra one
		// time to arrive before the list is compared.
		for (int i = 0; i < 7; i++) Module1.BattleServerManager_Update((BattleServerManager*)m);
		Assert.True(Wait(() => server.Requests.Count >= 3));
		Thread.Sleep(100);
		Assert.Equal(new[] { 1101, 1201, 1201 }, server.Requests.Select(q => q.Code));
	}

	[Fact]
	public void JoinIsRefusedOnBadPasswordAndResetClosesTheSocketOnlyWhenAsked()
	{
		using var server = new LobbyServer(0);
		Module1.BattleServerPort = server.Port;
		var host = Manager();
		Module1.BattleServerManager_CreateRoom((BattleServerManager*)host, S("r"), S("pw"), S("a"), S("FR"));
		Assert.True(Reply(host));
		var m = Manager();
		Module1.BattleServerManager_JoinRoom((BattleServerManager*)m, S("r"), S("bad"), S("b"), S("JP"));
		Assert.True(Reply(m));
		// The wrong password sets error 1 and leaves the manager out of the room.
		Assert.Equal(1, *(int*)(m + 252));
		Assert.Equal(0, m[236]);
		Module1.BattleServerManager_JoinRoom((BattleServerManager*)m, S("r"), S("pw"), S("b"), S("JP"));
		Assert.True(Reply(m));
		Assert.Equal(1, m[236]);
		// Byte 237 set to 1 makes the next Update send the 1204 request.
		m[237] = 1;
		Module1.BattleServerManager_Update((BattleServerManager*)m);
		Assert.True(Wait(() => server.Requests.Count >= 4));
		Assert.Equal(1204, server.Requests[3].Code);
		uint a = *(uint*)(host + 52), b = *(uint*)(m + 52), n;
		Module1.BattleServerManager_Reset((BattleServerManager*)host, false);
		Module1.BattleServerManager_Reset((BattleServerManager*)m, true);
		// Reset with true closes the socket and stores -1 in its slot, sets int 240 to 6 and
		// clears both flags. The host's reset with false leaves its socket open, so the test
		// closes it itself.
		Assert.Equal(-1, *(int*)(m + 52));
		Assert.Equal(6, *(int*)(m + 240));
		Assert.Equal(0, m[236] + m[237]);
		Assert.Equal(0, Module1.ioctlsocket(a, Module1.FIONREAD, &n));
		Assert.Equal(-1, Module1.ioctlsocket(b, Module1.FIONREAD, &n));
		Module1.closesocket(a);
	}

	static byte* Peer(int state)
	{
		var p = Mem(340);
		*(int*)(p + 24) = state;
		*(byte**)(p + 28) = Mem(24);
		// Each list head points to itself both ways, the empty state that SentEmpty checks.
		foreach (int l in new[] { 164, 172, 180, 188, 196 }) *(byte**)(p + l) = *(byte**)(p + l + 4) = p + l;
		// Pairs of byte offset and starting value; for example, offset 140 starts at 100, 144 at
		// 8, 96 at 16, 148 at 1400 and 152 at 32768.
		int[] v = { 32, 1, 96, 16, 100, 32, 112, 2, 116, 2, 120, 5000, 124, 100, 128, 100, 132, 10, 136, 8, 140, 100, 144, 8, 148, 1400, 152, 32768 };
		for (int i = 0; i < v.Length; i += 2) *(int*)(p + v[i]) = v[i + 1];
		return p;
	}

	static byte* Host(byte* peer, uint now)
	{
		var h = Mem(44);
		*(byte**)(h + 32) = peer;
		*(int*)(h + 36) = 1;
		*(uint*)(h + 40) = now;
		*(uint*)(peer + 108) = now;
		return h;
	}

	/// <summary>
	/// Places one outgoing node with sequence 1 in the peer's list at 172, with its command byte's
	/// high bit set and the given channel.
	/// </summary>
	static void Sent(byte* peer, byte command, byte channel)
	{
		var node = Mem(76);
		*(ushort*)(node + 8) = 1;
		node[32] = (byte)(command | 0x80);
		node[33] = channel;
		*(byte**)node = peer + 172;
		*(byte**)(node + 4) = peer + 172;
		*(byte**)(peer + 172) = *(byte**)(peer + 176) = node;
	}

	static int Ack(byte* host, byte* peer, ushort echo, _ENetEvent* e = null)
	{
		var c = Mem(40);
		c[0] = 0x81;
		*(ushort*)(c + 4) = Module1.htons(1);
		*(ushort*)(c + 6) = Module1.htons(echo);
		return Module1.HandleAcknowledge((_ENetHost*)host, e, (_ENetPeer*)peer, (ENetProtocol*)c);
	}

	static bool SentEmpty(byte* peer) => *(byte**)(peer + 172) == peer + 172;

	[Fact]
	public void PacketSentIsQueuedOnThePeerOnlyWithHostAndPeer()
	{
		var peer = Peer(5);
		var nm = Mem(12);
		*(byte**)(nm + 8) = peer;
		Module1.enetSentPackets.Clear();
		byte* data = stackalloc byte[] { 7, 8, 9 };
		// Without a host at nm byte 4, nothing is queued.
		Module1.SendNetworkPacket((NetworkManager*)nm, data, 3, ENetPacketFlag.ENET_PACKET_FLAG_RELIABLE);
		Assert.True(SentEmpty(peer));
		var host = Host(peer, 0);
		*(byte**)(nm + 4) = host;
		uint before = Module1.timeGetTime();
		Module1.SendNetworkPacket((NetworkManager*)nm, data, 3, ENetPacketFlag.ENET_PACKET_FLAG_RELIABLE);
		// Sending stamps the host time at byte 40 from timeGetTime.
		Assert.InRange(*(uint*)(host + 40), before, Module1.timeGetTime());
		byte* node = *(byte**)(peer + 172);
		Assert.Equal(1, *(ushort*)(node + 8));
		Assert.Equal(9, (*(byte***)(node + 72))[2][2]);
		Assert.Equal(new byte[] { 7, 8, 9 }, Module1.enetSentPackets.Single());
		// The reliable packet goes to the list at 172, and the list at 188 stays empty.
		Assert.True(*(byte**)(peer + 188) == peer + 188);
	}

	[Theory]
	[InlineData(0x0FB0, 98u, 10u, 18u, true)]
	[InlineData(0xF000, 1111u, 1776u, 14u, true)]
	[InlineData(0x1010, 100u, 8u, 16u, false)]
	public void AcknowledgementUpdatesRoundTripAndRemovesItsCommandUnlessStale(int echo, uint mean, uint variance, uint throttle, bool taken)
	{
		var peer = Peer(5);
		var nm = Mem(12);
		*(byte**)(nm + 8) = peer;
		*(byte**)(nm + 4) = Host(peer, 0);
		byte b = 1;
		Module1.SendNetworkPacket((NetworkManager*)nm, &b, 1, ENetPacketFlag.ENET_PACKET_FLAG_RELIABLE);
		// Against host time 0x21000, echo 0x0FB0 is 80 ticks old: the mean goes from 100 to 98 and
		// the variance from 8 to 10. Echo 0xF000 counts from the previous 16-bit wrap, 8192 ticks
		// back, giving 1111 and 1776. Echo 0x1010 is newer than the host time, so it changes
		// nothing and leaves the command queued.
		var host = Host(peer, 0x21000);
		Assert.Equal(0, Ack(host, peer, (ushort)echo));
		Assert.Equal(mean, *(uint*)(peer + 140));
		Assert.Equal(variance, *(uint*)(peer + 144));
		Assert.Equal(throttle, *(uint*)(peer + 96));
		Assert.Equal(taken, SentEmpty(peer));
		// Byte 64 takes the host time only when the command is removed.
		Assert.Equal(taken ? 0x21000u : 0u, *(uint*)(peer + 64));
	}

	[Theory]
	[InlineData(2, 3, 0, 5, 1)]
	[InlineData(2, 6, -1, 2, 0)]
	[InlineData(7, 4, 0, 0, 2)]
	[InlineData(7, 6, -1, 7, 0)]
	[InlineData(6, 6, 0, 7, 0)]
	public void AcknowledgementCompletesAPendingStateChange(int state, byte command, int result, int newState, int eventType)
	{
		var peer = Peer(state);
		*(int*)(peer + 336) = 42;
		// The pending command and the peer state decide the outcome. State 2 acked with 3 moves to
		// 5 with event type 1, and state 7 acked with 4 moves to 0 with event type 2. State 6
		// acked with 6 moves to 7 and queues a new command carrying int 336 (42) in network order.
		// Mismatches return -1 and keep the state.
		Sent(peer, command, 0);
		var e = (_ENetEvent*)Mem(20);
		Assert.Equal(result, Ack(Host(peer, 1000), peer, 990, e));
		Assert.Equal(newState, *(int*)(peer + 24));
		Assert.Equal(eventType, *(int*)e);
		if (state == 6) Assert.Equal(42u, Module1.ntohl(*(uint*)(*(byte**)(peer + 188) + 36)));
	}

	static ENetProtocol* Verify(ushort mtu, uint window, int badOffset = 0)
	{
		var c = Mem(40);
		*(ushort*)(c + 4) = Module1.htons(7);
		*(ushort*)(c + 6) = Module1.htons(mtu);
		uint[] v = { 8, window, 12, 1, 16, 1000, 20, 2000, 24, 5000, 28, 2, 32, 2 };
		// The fields at bytes 8 to 32 are written in network order; badOffset adds 1 to one of
		// them so it no longer matches the peer, and 0 alters none.
		for (int i = 0; i < v.Length; i += 2) *(uint*)(c + v[i]) = Module1.ntohl(v[i + 1] + (v[i] == badOffset ? 1u : 0u));
		return (ENetProtocol*)c;
	}

	[Theory]
	[InlineData(100, 1000u, 576, 4096u)]
	[InlineData(5000, 99999u, 1400, 32768u)]
	[InlineData(1000, 8192u, 1000, 8192u)]
	public void VerifyConnectNegotiatesMtuWindowAndBandwidthThenConnects(int mtu, uint window, int newMtu, uint newWindow)
	{
		var peer = Peer(1);
		Sent(peer, 2, 255);
		var e = (_ENetEvent*)Mem(20);
		// The MTU is clamped to 576 to 1400 and the window to 4096 to 32768, with in-range values
		// kept. Peer id 7 and bandwidths 1000 and 2000 are copied in, the queued connect is
		// removed, the state becomes 5 and the event type is 1.
		Assert.Equal(0, Module1.HandleVerifyConnect((_ENetHost*)Host(peer, 0), e, (_ENetPeer*)peer, Verify((ushort)mtu, window)));
		Assert.Equal(newMtu, *(ushort*)(peer + 148));
		Assert.Equal(newWindow, *(uint*)(peer + 152));
		Assert.Equal(new[] { 7, 1000, 2000 }, new[] { *(ushort*)(peer + 4), *(int*)(peer + 36), *(int*)(peer + 40) });
		Assert.True(SentEmpty(peer));
		Assert.Equal(5, *(int*)(peer + 24));
		Assert.Equal(1, *(int*)e);
	}

	[Theory]
	[InlineData(1, 12, -1, 9)]
	[InlineData(5, 0, 0, 5)]
	public void VerifyConnectMismatchMakesAZombieAndOtherStatesIgnoreIt(int state, int badOffset, int result, int newState)
	{
		var peer = Peer(state);
		Sent(peer, 2, 255);
		// A connecting peer that sees a mismatch at byte 12 returns -1 and goes to state 9. A peer
		// already in state 5 ignores the message. In both cases the queued command stays.
		Assert.Equal(result, Module1.HandleVerifyConnect((_ENetHost*)Host(peer, 0), null, (_ENetPeer*)peer, Verify(1400, 8192, badOffset)));
		Assert.Equal(newState, *(int*)(peer + 24));
		Assert.False(SentEmpty(peer));
	}
}
