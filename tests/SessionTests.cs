/*
 * Drives Module1's native session and game-state functions over memory blocks that the tests
 * allocate with @new and fill by hand, writing fields at fixed byte offsets and reading results
 * back the same way. State builds the two-player, two-character block that most tests start from.
 * Vec writes a vector header over a fresh buffer. Pointers are stored as 32-bit ints and followed
 * with At. Some functions are called with the block itself (St) and others with the address 36
 * bytes into it (Part). The Statics collection keeps these tests from running in parallel with the
 * others in that collection, which share static recorders such as Gl, Jge and the dialog fields.
 */
using System.Runtime.InteropServices;
using Xunit;
using static Module1;

[Collection("Statics")]
public unsafe class SessionTests
{
	static byte* New(int size) => (byte*)@new((uint)size);
	static int* I(byte* p, int offset) => (int*)(p + offset);
	static float* F(byte* p, int offset) => (float*)(p + offset);
	/// <summary>
	/// Reads the int stored at the offset and uses it as an address, since every pointer in these
	/// blocks is written as a 32-bit int.
	/// </summary>
	static byte* At(byte* p, int offset) => (byte*)*(int*)(p + offset);
	/// <summary>
	/// Allocates count records of stride bytes. The header at v gets the start at offset 12, and
	/// the words at 16 and 20 both get start plus count times stride, so the vector reads as full.
	/// The buffer's first int is set to first, or 0 when none is given. For example, count 4 and
	/// stride 48 give a 193-byte buffer whose end lies 192 bytes past its start.
	/// </summary>
	static void Vec(byte* v, int count, int stride, byte* first = null)
	{
		int b = (int)New(count * stride + 1);
		*I(v, 12) = b; *I(v, 16) = *I(v, 20) = b + count * stride; *(int*)b = (int)first;
	}
	static sbyte* Text(string s) => (sbyte*)Marshal.StringToHGlobalAnsi(s);
	static string Str(std.basic_string* h) => new string(StringCStr(h));
	static GameStatePrototype* St(byte* s) => (GameStatePrototype*)s;
	/// <summary>
	/// Offsets used through this view still count from the block start s, as the tests write them.
	/// </summary>
	static GameStatePrototype* Part(byte* s) => (GameStatePrototype*)(s + 36);
	/// <summary>
	/// Player p is found through the pointer table at state offset 320, four bytes per entry.
	/// Character c is found through the table at player offset 40.
	/// </summary>
	static Player* P(byte* s, int p) => (Player*)At(s, 320 + 4 * p);
	static byte* Pb(byte* s, int p) => At(s, 320 + 4 * p);
	static Character* C(byte* s, int p, int c) => (Character*)At(Pb(s, p), 40 + 4 * c);

	// Character (p, c): life 10 of 10, body at (2p + c, 1).
	static byte* State()
	{
		// The player count 2 is at 384 and each player's character count at 104. Each body hangs
		// off character offset 76, with x at 8 and y at 12. The two life values are at character
		// offsets 116 and 120.
		byte* s = New(972);
		*I(s, 384) = 2;
		for (int p = 0; p < 2; p++)
		{
			byte* player = New(172);
			*I(s, 320 + 4 * p) = (int)player; *I(player, 104) = 2;
			for (int c = 0; c < 2; c++)
			{
				byte* ch = New(320), body = New(152);
				*I(ch, 76) = (int)body; *I(player, 40 + 4 * c) = (int)ch;
				*F(body, 8) = 2 * p + c; *F(body, 12) = 1; *F(ch, 116) = *F(ch, 120) = 10;
			}
		}
		return s;
	}

	static byte* Bk(int col, int row, int kind)
	{
		// Column, row and kind sit at 100, 104 and 108; CheckPointRange also writes an index at
		// 112.
		byte* b = New(116);
		*I(b, 100) = col; *I(b, 104) = row; *I(b, 108) = kind; return b;
	}

	[Fact]
	public void ManagersLiveAndRelease()
	{
		byte* s = State();
		*I(s, 16) = 77; *I(s, 44) = 55;
		GameStatePrototype_CreateManagers(St(s));
		byte* gm = At(s, 56), ai = At(s, 60);
		// The manager at offset 56 takes the 77 from offset 16, and the one at 60 takes the 55
		// from offset 44, with its int at 20 and byte at 28 at zero.
		Assert.Equal((77, 55, 0, 0), (*I(gm, 4), *I(ai, 8), *I(ai, 20), (int)ai[28]));
		GameStatePrototype_SetUid(Part(s), Text("dev-1"));
		Assert.Equal("dev-1", Str(GameStatePrototype_GetSessionName(Part(s))));
		GameStatePrototype_StartManager(Part(s));
		GameStatePrototype_NotifyManager(Part(s));
		// Start then Notify leaves the ints at manager offsets 16 and 20 both at 1; Stop then
		// clears only the one at 16.
		Assert.Equal((1, 1), (*I(gm, 16), *I(gm, 20)));
		GameStatePrototype_StopManager(Part(s));
		Assert.Equal((0, 11), (*I(gm, 16), (int)GameStatePrototype_GetVersion(St(s))));
		*I(gm, 76) = (int)New(12); *I(gm, 84) = (int)New(8);
		GameManager_Release((GameManager*)gm);
		GameManager_Release((GameManager*)gm);
		// OR-ing the three slots checks that all are zero at once; Release also empties the
		// session name set earlier.
		Assert.Equal((0, ""), (*I(gm, 76) | *I(gm, 84) | *I(gm, 20), Str(GameStatePrototype_GetSessionName(Part(s)))));
	}

	[Fact]
	public void UnloadEmptiesTheState()
	{
		byte* s = State(), actions = New(32), bullets = New(28), effects = New(28);
		// One brick at (0, 0) goes in the state's vector at 412. One 16-byte action goes in the
		// action manager's vector at offset 8, and one 360-byte bullet in the bullet manager's
		// vector at offset 4. The effect manager stays empty. The three managers are stored at 44,
		// 48 and 52.
		Vec(s + 412, 1, 4, Bk(0, 0, 1)); Vec(actions + 8, 1, 4, New(16)); Vec(bullets + 4, 1, 4, New(360));
		*I(s, 44) = (int)actions; *I(s, 48) = (int)bullets; *I(s, 52) = (int)effects;
		Assert.False(GameStatePrototype_IsIdle(St(s)));
		GameStatePrototype_Unload(Part(s));
		// After Unload, the current player and the brick at (0, 0) both read as null. The same
		// manager blocks then read as empty, and the state as idle.
		Assert.True(GameStatePrototype_GetCurrentPlayer(St(s)) == null && GameStatePrototype_GetBrickAt(Part(s), 0, 0) == null);
		Assert.True(ActionManagerIsEmpty((ActionManager*)actions) && GameStatePrototype_IsIdle(St(s)));
		*I(s, 16) = (int)effects;
		GameStatePrototype_PlayEffect(St(s), (EffectAnimType)5, 1, 2);
		Assert.False(GameStatePrototype_IsIdle(St(s)));
		// The effect manager's vector header starts at offset 4, so its start pointer sits at 16.
		// The new entry's first int is the type 5.
		Assert.Equal(5, *I(At(effects, 16), 0));
	}

	[Theory]
	[InlineData(1, 1, 1, true)]
	[InlineData(2, 0, -1, false)]
	[InlineData(-1, 0, -1, false)]
	[InlineData(0, 2, 0, false)]
	public void CurrentIsRangeChecked(int player, int character, int expected, bool hasCharacter)
	{
		byte* s = State();
		*I(s, 388) = player;
		if (expected >= 0) *I(Pb(s, expected), 108) = character;
		Assert.True(GameStatePrototype_GetCurrentPlayer(St(s)) == (expected < 0 ? null : P(s, expected)));
		Assert.True(GameStatePrototype_GetCurrentCharacter(Part(s)) == (hasCharacter ? C(s, player, character) : null));
	}

	[Theory]
	[InlineData(0, true, false, true)]
	[InlineData(2, true, true, false)]
	[InlineData(3, false, false, false)]
	public void PhaseGivesAliveReadyAndBattle(int phase, bool alive, bool ready, bool battle)
	{
		byte* s = State();
		*I(Pb(s, 0), 8) = phase;
		Assert.Equal(alive, GameStatePrototype_IsCurrentPlayerAlive(Part(s)));
		Assert.Equal(ready, GameStatePrototype_IsCurrentPlayerReady(St(s)));
		Assert.Equal(battle, Player_IsBattlePartenPhaseType(P(s, 0)));
	}

	[Theory]
	[InlineData(0, 0)]
	[InlineData(1, 1)]
	[InlineData(3, -1)]
	public void OtherCharacterWraps(int deadMask, int expected)
	{
		byte* s = State();
		*I(Pb(s, 1), 108) = 1;
		for (int c = 0; c < 2; c++) if ((deadMask >> c & 1) != 0) *F((byte*)C(s, 1, c), 120) = 0;
		Assert.True(GameStatePrototype_FindOtherCharacter(Part(s)) == (expected < 0 ? null : C(s, 1, expected)));
		Assert.Equal(deadMask == 3, GameStatePrototype_IsOpponentDefeated(St(s)));
		*I(s, 388) = 1;
		Assert.False(GameStatePrototype_IsOpponentDefeated(St(s)));
	}

	[Theory]
	[InlineData(0.5f, false, 0, 1)]
	[InlineData(1f, true, 1, 0)]
	[InlineData(0.5f, true, -1, 0)]
	public void RectSkipsExcepted(float x, bool except, int p, int c)
	{
		byte* s = State();
		// Bodies sit at x 0, 1, 2 and 3 with y 1, and the rectangle is 1 by 1 from (x, 0.5). From
		// x 0.5, only C(0, 1) at x 1 is inside. From x 1 that character is excepted, so C(1, 0) on
		// the far edge at x 2 is found. From 0.5 with the exception, nothing is left.
		Assert.True(GameStatePrototype_FindCharacterInRect(Part(s), x, 0.5f, 1, 1, except ? C(s, 0, 1) : null) == (p < 0 ? null : C(s, p, c)));
	}

	[Fact]
	public void ResetAndRefresh()
	{
		byte* s = State(), ch = (byte*)C(s, 1, 0);
		*I(Pb(s, 1), 8) = 3; *I(Pb(s, 1), 108) = 1;
		*F(ch, 120) = 0; ch[128] = ch[144] = 1; ch[217] = 1;
		// The dead count does not follow the life value here. It is 0 with life 0, and 1 after the
		// resets put life back to 10.
		Assert.Equal(0, Player_SearchCharacterDeadCount(P(s, 1)));
		GameStatePrototype_ResetPlayers(Part(s));
		GameStatePrototype_ResetCharacters(St(s));
		// ResetPlayers clears the phase and current character, and ResetCharacters restores life
		// to 10.
		Assert.Equal((0, 0, 10f, 1), (*I(Pb(s, 1), 8), *I(Pb(s, 1), 108), *F(ch, 120), Player_SearchCharacterDeadCount(P(s, 1))));
		ch[129] = 1;
		// RefreshCharacters clears the bytes at 128, 129 and 144.
		GameStatePrototype_RefreshCharacters(St(s));
		Assert.Equal(0, ch[128] | ch[129] | ch[144]);
	}

	[Fact]
	public void SyncRecords()
	{
		byte* s = State(), chars = New(24), players = New(24);
		int* index = (int*)New(4);
		// There are four 48-byte records, one per character. The index ends past the last record
		// written.
		Vec(chars, 4, 48);
		GameStatePrototype_CollectCharacterSyncInfo(Part(s), (std.CharacterSyncInfoVector*)chars, index);
		Assert.Equal(4, *index);
		// Record 3 starts 144 bytes in and holds character (1, 1): its first float is body x 3,
		// and the one 8 bytes on is life 10.
		Assert.Equal((3f, 10f), (*F(At(chars, 12), 144), *F(At(chars, 12), 152)));
		*index = 1;
		// From index 1 the four characters would run past the four records, so the call throws.
		Assert.Throws<InvalidParameterException>(() => GameStatePrototype_CollectCharacterSyncInfo(Part(s), (std.CharacterSyncInfoVector*)chars, index));
		Vec(players, 2, 60);
		// Two 60-byte records are filled with ints 0 to 29, fifteen per record.
		for (int i = 0; i < 30; i++) *I(At(players, 12), i * 4) = i;
		*index = 0;
		GameStatePrototype_CollectPlayerSyncInfo(Part(s), (std.PlayerSyncInfoVector*)players, index);
		Assert.Equal(2, *index);
		// Data flows from the records into the players: player 1's fifteen ints from offset 112
		// receive the second record's 15 to 29.
		for (int i = 0; i < 15; i++) Assert.Equal(15 + i, *I(Pb(s, 1), 112 + i * 4));
	}

	[Theory]
	[InlineData(-2f, 3f, false)]
	[InlineData(2.01f, 0f, true)]
	[InlineData(0f, -3.5f, true)]
	public void BoundsEdgesInside(float x, float y, bool outside)
	{
		byte* s = State();
		*F(s, 264) = -2; *F(s, 268) = 2; *F(s, 272) = -3; *F(s, 276) = 3;
		Assert.Equal(outside, GameStatePrototype_IsOutOfBounds(St(s), x, y));
	}

	[Fact]
	public void StateQueriesAndFlags()
	{
		byte* s = State();
		*F(s, 184) = 4.5f; *I(s, 188) = 3; *I(s, 844) = 6; s[409] = 1;
		Assert.Equal((4.5f, true, true, 6), (GameStatePrototype_GetGameTime(St(s)), GameStatePrototype_IsGameOver(St(s)), GameStatePrototype_IsBusy(St(s)), GameStatePrototype_GetSelectedStage(St(s))));
		GameStatePrototype_MarkPending(St(s));
		GameStatePrototype_IncrementCounter(St(s));
		// MarkPending sets the byte at 962, and IncrementCounter raises the int at 816 to 1.
		Assert.Equal((1, 1), ((int)s[962], *I(s, 816)));
		*I(s, 916) = -1; *I(s, 920) = -1;
		GameStatePrototype_ShowPendingDialog(Part(s));
		// With -1 at 916, nothing is shown and the result at 920 stays -1.
		Assert.Equal(-1, *I(s, 920));
		s[884] = 0; *I(s, 916) = 2;
		StringAssign((std.basic_string*)(s + 888), Text("retry?"));
		// Kind 2 at 916, with the byte at 884 cleared, copies 2 to 920 and the text at 888 to the
		// string at 924. The later call with 4 leaves that result in place.
		GameStatePrototype_ShowPendingDialog(Part(s));
		*I(s, 916) = 4;
		GameStatePrototype_ShowPendingDialog(Part(s));
		Assert.Equal((2, "retry?"), (*I(s, 920), Str((std.basic_string*)(s + 924))));
	}

	[Fact]
	public void FocusZoomScroll()
	{
		// The camera block starts at state offset 172.
		byte* s = State(), cam = s + 172;
		GameStatePrototype_SetFocusPosition(St(s), 3, 4);
		float x, y;
		GameStatePrototype_GetFocusPosition(St(s), &x, &y);
		// SetFocusPosition stores the point and also sets the byte at 963.
		Assert.Equal((1, 3f, 4f), ((int)s[963], x, y));
		*F(cam, 8) = 480; *F(cam, 12) = 320; *F(cam, 16) = 240; *F(cam, 20) = 160;
		*F(cam, 28) = 2000; *F(cam, 36) = 2000; *F(cam, 44) = 1000;
		GameStatePrototype_ResetCameraZoom(Part(s));
		// The zoom at camera offset 48 becomes 0.705, and offset 40 becomes the 240 at offset 16
		// divided by that zoom.
		Assert.Equal((0.705f, 240 / 0.705f), (*F(cam, 48), *F(cam, 40)));
		*F(cam, 40) = 0;
		// Any command other than Scroll is not handled and changes nothing.
		Assert.Equal(HandleResultType.NotHandled, GameStatePrototype_HandleScroll(St(s), ButtonCommand.ButtonCommand_MenuOK, 2));
		Assert.Equal((0.705f, 0f), (*F(cam, 48), *F(cam, 40)));
		Assert.Equal(HandleResultType.Handled, GameStatePrototype_HandleScroll(St(s), ButtonCommand.Scroll, 2));
		// Scroll with 2 sets the zoom to 2, so offset 40 becomes 240 / 2 = 120.
		Assert.Equal((2f, 120f), (*F(cam, 48), *F(cam, 40)));
	}

	[Theory]
	[InlineData(130, 70, 0, 11, true)]
	[InlineData(70, 300, 0, 9, true)]
	[InlineData(130, 260, 0, -1, true)]
	[InlineData(10, 10, 1, 10, true)]
	[InlineData(100, 100, 1, 10, false)]
	public void TouchPicksSlot(float x, float y, byte folded, int weapon, bool handled)
	{
		byte* s = State();
		*I(s, 832) = 10; s[836] = folded;
		Assert.Equal(handled ? -1 : 0, (int)GameStatePrototype_HandleWeaponTouch(St(s), x, y));
		Assert.Equal((weapon, handled ? 0 : 1), (*I(s, 832), (int)s[836]));
	}

	[Theory]
	[InlineData(0, true)]
	[InlineData(1, false)]
	[InlineData(-1, false)]
	public void WeaponNeedsAmmo(int weapon, bool usable)
	{
		byte* s = State();
		*I(Pb(s, 0), 116 + 2 * 4) = 3;
		Assert.Equal(usable, GameStatePrototype_CanUseWeapon(Part(s), (WeaponType)weapon));
	}

	[Theory]
	[InlineData(0.5f, -0.5f, 2, -2)]
	[InlineData(0f, 0.2f, 0, 1)]
	public void CellRounding(float x, float y, int col, int row)
	{
		int c, r;
		// A null state is passed, so the cell depends only on x and y; (0.5, -0.5) gives column 2,
		// row -2.
		GameStatePrototype_GetCell(null, x, y, &c, &r);
		Assert.Equal((col, row), (c, r));
	}

	[Theory]
	[InlineData(1, 0, -2, 3)]
	[InlineData(1, -3, 9, 9)]
	[InlineData(2, 0, -20, 20)]
	public void CheckPointRange(int col, int row, int min, int max)
	{
		byte* s = State();
		byte*[] bricks = { Bk(1, -3, 3), Bk(2, -1, 1), Bk(1, 0, 5), Bk(1, 4, 3) };
		Vec(s + 412, 4, 4);
		// The four bricks are listed through the vector at 412, whose start pointer is at 424.
		for (int i = 0; i < 4; i++) *I(At(s, 424), 4 * i) = (int)bricks[i];
		Assert.True(GameStatePrototype_GetBrickAt(Part(s), 1, 4) == (Brick*)bricks[3]);
		Assert.True(GameStatePrototype_GetBrickAt(Part(s), 2, 4) == null);
		int lo = 9, hi = 9;
		// Kind-3 bricks in the same column bound the range. In column 1 they sit at rows -3 and 4,
		// so row 0 gets -2 to 3. Column 2 holds only a kind-1 brick and gets -20 to 20. Row -3
		// sits on a kind-3 brick and leaves both outputs at 9.
		GameStatePrototype_GetCheckPointRowRange(St(s), (Brick*)Bk(col, row, 0), &lo, &hi);
		Assert.Equal((min, max), (lo, hi));
		*I(bricks[0], 112) = 2;
		// bricks[0] has index 2 and bricks[1] has none set, so bricks[1] is ordered first.
		Assert.True(_CompareBrickByCheckPointIndex_((Brick*)bricks[1], (Brick*)bricks[0]));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void Background(bool textured)
	{
		byte* s = State(), bg = New(16);
		*I(bg, 12) = 9;
		// The same block is the renderer argument, and its 9 at offset 12 appears as the texture
		// drawn. It is stored at 840 only when textured.
		if (textured) *I(s, 840) = (int)bg;
		// The recorders are static, so they are cleared before each draw.
		Gl.Reset(); Jge.Reset();
		GameStatePrototype_RenderBackground(St(s), (JRenderer*)bg);
		var d = Jge.Draws[0];
		Assert.Equal(new[] { 1f, 1f, 1f, 1f }, Gl.Color);
		// A texture is drawn once with one flush, and glDisable then glEnable leaves 0xBE2
		// enabled. Without one, a 480 by 320 rectangle is filled and two flushes are made. Either
		// way the color ends white.
		if (textured)
			Assert.Equal(("RenderTexture", (nint)9, "glDisable,glEnable", true, 1), (d.Call, d.Target, string.Join(",", Gl.Calls), Gl.Enabled.Contains(0xBE2u), Jge.Flushes));
		else
			Assert.Equal(("FillRect", 480f, 320f, 0.8039216f, 2), (d.Call, d.Width, d.Height, d.Color[1], Jge.Flushes));
	}
}
