using System.Runtime.InteropServices;
using Xunit;

public unsafe class SessionTests
{
	static byte* New(int size) => (byte*)Module1.@new((uint)size);
	static int* I(byte* p, int offset) => (int*)(p + offset);
	static float* F(byte* p, int offset) => (float*)(p + offset);
	static byte* At(byte* p, int offset) => (byte*)*(int*)(p + offset);
	static void Vec(byte* v, int count, int stride)
	{
		int b = (int)New(count * stride + 1);
		*I(v, 12) = b; *I(v, 16) = *I(v, 20) = b + count * stride;
	}
	static sbyte* Text(string s) => (sbyte*)Marshal.StringToHGlobalAnsi(s);
	static string Str(std.BufferHandle* h) => new string(Module1.jcm(h));
	static GameStatePrototype* St(byte* s) => (GameStatePrototype*)s;
	static GameStatePrototype* Part(byte* s) => (GameStatePrototype*)(s + 36);
	static Player* P(byte* s, int p) => (Player*)At(s, 320 + 4 * p);
	static Character* C(byte* s, int p, int c) => (Character*)At((byte*)P(s, p), 40 + 4 * c);

	// Two players with two characters each (life 10 of 10); character (p, c) stands at x = 2p + c, y = 1.
	static byte* State()
	{
		byte* s = New(972);
		*I(s, 384) = 2;
		for (int p = 0; p < 2; p++)
		{
			byte* player = New(172);
			*I(s, 320 + 4 * p) = (int)player;
			*I(player, 104) = 2;
			for (int c = 0; c < 2; c++)
			{
				byte* ch = New(320), body = New(152);
				*I(ch, 76) = (int)body;
				*F(body, 8) = 2 * p + c; *F(body, 12) = 1;
				*F(ch, 116) = *F(ch, 120) = 10;
				*I(player, 40 + 4 * c) = (int)ch;
			}
		}
		return s;
	}

	static byte* Brick(int col, int row, int kind)
	{
		byte* b = New(116);
		*I(b, 100) = col; *I(b, 104) = row; *I(b, 108) = kind;
		return b;
	}

	[Fact]
	public void ManagersAreCreatedDrivenThroughThePartAndReleased()
	{
		byte* s = State();
		*I(s, 16) = 77;
		Module1.GameStatePrototype_CreateManagers(St(s));
		byte* gm = At(s, 56), ai = At(s, 60);
		Assert.Equal(77, *I(gm, 4));
		Assert.Equal(77, *I(ai, 20));
		Assert.Equal(0, ai[28]);
		Module1.GameStatePrototype_SetUid(Part(s), Text("dev-1"));
		Assert.Equal("dev-1", Str(Module1.GameStatePrototype_GetSessionName(Part(s))));
		Module1.GameStatePrototype_StartManager(Part(s));
		Module1.GameStatePrototype_NotifyManager(Part(s));
		Assert.Equal(1, *I(gm, 16));
		Assert.Equal(1, *I(gm, 20));
		Module1.GameStatePrototype_StopManager(Part(s));
		Assert.Equal(0, *I(gm, 16));
		Assert.Equal(11, Module1.GameStatePrototype_GetVersion(St(s)));
		*I(gm, 76) = (int)New(12);
		*I(gm, 84) = (int)New(8);
		Module1.GameManager_Release((GameManager*)gm);
		Module1.GameManager_Release((GameManager*)gm);
		Assert.Equal(0, *I(gm, 76) | *I(gm, 84) | *I(gm, 20));
		Assert.Equal("", Str(Module1.GameStatePrototype_GetSessionName(Part(s))));
	}

	[Fact]
	public void UnloadDropsBricksPlayersBulletsAndActions()
	{
		byte* s = State(), actions = New(32), bullets = New(28), effects = New(28);
		Vec(s + 412, 1, 4); *I(At(s, 424), 0) = (int)Brick(0, 0, 1);
		Vec(actions + 8, 1, 4); *I(At(actions, 20), 0) = (int)New(16);
		Vec(bullets + 4, 1, 4); *I(At(bullets, 16), 0) = (int)New(360);
		*I(s, 44) = (int)actions; *I(s, 48) = (int)bullets; *I(s, 52) = (int)effects;
		Assert.False(Module1.GameStatePrototype_IsIdle(St(s)));
		Module1.GameStatePrototype_Unload(Part(s));
		Assert.Equal(0, *I(s, 384));
		Assert.True(Module1.GameStatePrototype_GetCurrentPlayer(St(s)) == null);
		Assert.True(Module1.GameStatePrototype_GetBrickAt(Part(s), 0, 0) == null);
		Assert.True(Module1.ActionManagerIsEmpty((ActionManager*)actions));
		Assert.True(Module1.GameStatePrototype_IsIdle(St(s)));
		*I(s, 16) = (int)effects;
		Module1.GameStatePrototype_PlayEffect(St(s), (EffectAnimType)5, 1, 2);
		Assert.False(Module1.GameStatePrototype_IsIdle(St(s)));
		Assert.Equal(5, *I(At(effects, 16), 0));
		Assert.Equal(2f, *F(At(effects, 16), 8));
	}

	[Theory]
	[InlineData(1, 1, 1, true)]
	[InlineData(2, 0, -1, false)]
	[InlineData(-1, 0, -1, false)]
	[InlineData(0, 2, 0, false)]
	public void CurrentPlayerAndCharacterAreRangeChecked(int player, int character, int expectedPlayer, bool hasCharacter)
	{
		byte* s = State();
		*I(s, 388) = player;
		if (expectedPlayer >= 0) *I((byte*)P(s, expectedPlayer), 108) = character;
		Player* current = Module1.GameStatePrototype_GetCurrentPlayer(St(s));
		Assert.True(current == (expectedPlayer < 0 ? null : P(s, expectedPlayer)));
		Character* ch = Module1.GameStatePrototype_GetCurrentCharacter(Part(s));
		Assert.True(ch == (hasCharacter ? C(s, player, character) : null));
	}

	[Theory]
	[InlineData(0, true, false, true)]
	[InlineData(1, true, false, true)]
	[InlineData(2, true, true, false)]
	[InlineData(3, false, false, false)]
	public void PhaseGivesAliveReadyAndBattle(int phase, bool alive, bool ready, bool battle)
	{
		byte* s = State();
		*I((byte*)P(s, 0), 8) = phase;
		Assert.Equal(alive, Module1.GameStatePrototype_IsCurrentPlayerAlive(Part(s)));
		Assert.Equal(ready, Module1.GameStatePrototype_IsCurrentPlayerReady(St(s)));
		Assert.Equal(battle, Module1.gby(P(s, 0)));
	}

	[Theory]
	[InlineData(0, 0)]
	[InlineData(1, 1)]
	[InlineData(3, -1)]
	public void OtherCharacterWrapsPastTheStoredIndex(int deadMask, int expected)
	{
		byte* s = State();
		*I((byte*)P(s, 1), 108) = 1;
		for (int c = 0; c < 2; c++) if ((deadMask >> c & 1) != 0) *F((byte*)C(s, 1, c), 120) = 0;
		Character* found = Module1.GameStatePrototype_FindOtherCharacter(Part(s));
		Assert.True(found == (expected < 0 ? null : C(s, 1, expected)));
		Assert.Equal(deadMask == 3, Module1.GameStatePrototype_IsOpponentDefeated(St(s)));
		*I(s, 388) = 1;
		Assert.False(Module1.GameStatePrototype_IsOpponentDefeated(St(s)));
	}

	[Theory]
	[InlineData(0.5f, false, 0, 1)]
	[InlineData(1f, true, 1, 0)]
	[InlineData(0.5f, true, -1, 0)]
	public void CharacterInRectSkipsTheExcepted(float x, bool except, int p, int c)
	{
		byte* s = State();
		Character* found = Module1.GameStatePrototype_FindCharacterInRect(Part(s), x, 0.5f, 1, 1, except ? C(s, 0, 1) : null);
		Assert.True(found == (p < 0 ? null : C(s, p, c)));
	}

	[Fact]
	public void ResetAndRefreshRestoreRoster()
	{
		byte* s = State(), ch = (byte*)C(s, 1, 0);
		*I((byte*)P(s, 1), 8) = 3; *I((byte*)P(s, 1), 108) = 1;
		*F(ch, 120) = 0; ch[128] = ch[144] = 1; ch[217] = 1;
		Assert.Equal(0, Module1.gci(P(s, 1)));
		Module1.GameStatePrototype_ResetPlayers(Part(s));
		Assert.Equal(0, *I((byte*)P(s, 1), 8) | *I((byte*)P(s, 1), 108));
		Module1.GameStatePrototype_ResetCharacters(St(s));
		Assert.Equal(10f, *F(ch, 120));
		Assert.Equal(1, Module1.gci(P(s, 1)));
		ch[129] = 1;
		Module1.GameStatePrototype_RefreshCharacters(St(s));
		Assert.Equal(0, ch[128] | ch[129] | ch[144]);
	}

	[Fact]
	public void SyncRecordsGoOutAndComeIn()
	{
		byte* s = State(), chars = New(24), players = New(24);
		int* index = (int*)New(4);
		Vec(chars, 4, 48);
		Module1.GameStatePrototype_CollectCharacterSyncInfo(Part(s), (std.cv*)chars, index);
		Assert.Equal(4, *index);
		Assert.Equal(3f, *F(At(chars, 12), 3 * 48));
		Assert.Equal(10f, *F(At(chars, 12), 3 * 48 + 8));
		*index = 1;
		Assert.Throws<Module1.InvalidParameterException>(() => Module1.GameStatePrototype_CollectCharacterSyncInfo(Part(s), (std.cv*)chars, index));
		Vec(players, 2, 60);
		for (int i = 0; i < 30; i++) *I(At(players, 12), i * 4) = i;
		*index = 0;
		Module1.GameStatePrototype_CollectPlayerSyncInfo(Part(s), (std.cw*)players, index);
		Assert.Equal(2, *index);
		for (int i = 0; i < 15; i++) Assert.Equal(15 + i, *I((byte*)P(s, 1), 112 + i * 4));
	}

	[Theory]
	[InlineData(1f, 1f, false)]
	[InlineData(-2f, 3f, false)]
	[InlineData(2.01f, 0f, true)]
	[InlineData(0f, -3.5f, true)]
	[InlineData(-2.5f, 0f, true)]
	[InlineData(0f, 3.01f, true)]
	public void OutOfBoundsEdgesCountInside(float x, float y, bool outside)
	{
		byte* s = State();
		*F(s, 264) = -2; *F(s, 268) = 2; *F(s, 272) = -3; *F(s, 276) = 3;
		Assert.Equal(outside, Module1.GameStatePrototype_IsOutOfBounds(St(s), x, y));
	}

	[Fact]
	public void StateQueriesAndFlags()
	{
		byte* s = State();
		*F(s, 184) = 4.5f; *I(s, 188) = 3; *I(s, 844) = 6; s[409] = 1;
		Assert.Equal(4.5f, Module1.GameStatePrototype_GetGameTime(St(s)));
		Assert.True(Module1.GameStatePrototype_IsGameOver(St(s)));
		Assert.True(Module1.GameStatePrototype_IsBusy(St(s)));
		Assert.Equal(6, Module1.GameStatePrototype_GetSelectedStage(St(s)));
		Module1.GameStatePrototype_MarkPending(St(s));
		Module1.GameStatePrototype_IncrementCounter(St(s));
		Assert.Equal((1, 1), ((int)s[962], *I(s, 816)));
		*I(s, 916) = -1; *I(s, 920) = -1;
		Module1.GameStatePrototype_ShowPendingDialog(Part(s));
		Assert.Equal(-1, *I(s, 920));
		s[884] = 0; *I(s, 916) = 2;
		Module1.jcv((std.BufferHandle*)(s + 888), Text("retry?"));
		Module1.GameStatePrototype_ShowPendingDialog(Part(s));
		*I(s, 916) = 4;
		Module1.GameStatePrototype_ShowPendingDialog(Part(s));
		Assert.Equal(2, *I(s, 920));
		Assert.Equal("retry?", Str((std.BufferHandle*)(s + 924)));
	}

	[Fact]
	public void CameraFocusZoomAndScroll()
	{
		byte* s = State(), cam = s + 172;
		Module1.GameStatePrototype_SetFocusPosition(St(s), 3, 4);
		float x, y;
		Module1.GameStatePrototype_GetFocusPosition(St(s), &x, &y);
		Assert.Equal((1, 3f, 4f), ((int)s[963], x, y));
		*F(cam, 8) = 480; *F(cam, 12) = 320; *F(cam, 16) = 240; *F(cam, 20) = 160;
		*F(cam, 28) = 2000; *F(cam, 36) = 2000; *F(cam, 44) = 1000;
		Module1.GameStatePrototype_ResetCameraZoom(Part(s));
		Assert.Equal(0.705f, *F(cam, 48));
		Assert.Equal(240 / 0.705f, *F(cam, 40), 3);
		*F(cam, 40) = 0;
		Assert.Equal(HandleResultType.NotHandled, Module1.GameStatePrototype_HandleScroll(St(s), ButtonCommand.ButtonCommand_MenuOK, 2));
		Assert.Equal((0.705f, 0f), (*F(cam, 48), *F(cam, 40)));
		Assert.Equal(HandleResultType.Handled, Module1.GameStatePrototype_HandleScroll(St(s), ButtonCommand.Scroll, 2));
		Assert.Equal((2f, 120f), (*F(cam, 48), *F(cam, 40)));
	}

	[Theory]
	[InlineData(10, 10, 0, 0, true)]
	[InlineData(130, 70, 0, 11, true)]
	[InlineData(70, 300, 0, 9, true)]
	[InlineData(130, 260, 0, -1, true)]
	[InlineData(300, 10, 0, -1, true)]
	[InlineData(10, 10, 1, 10, true)]
	[InlineData(100, 100, 1, 10, false)]
	public void TouchPicksTheWeaponSlot(float x, float y, byte folded, int weapon, bool handled)
	{
		byte* s = State();
		*I(s, 832) = 10; s[836] = folded;
		Assert.Equal(handled ? -1 : 0, (int)Module1.GameStatePrototype_HandleWeaponTouch(St(s), x, y));
		Assert.Equal(weapon, *I(s, 832));
		Assert.Equal(handled ? 0 : 1, (int)s[836]);
	}

	[Theory]
	[InlineData(0, true)]
	[InlineData(1, false)]
	[InlineData(-1, false)]
	public void WeaponNeedsAmmunitionOfItsBullet(int weapon, bool usable)
	{
		byte* s = State();
		*I((byte*)P(s, 0), 116 + 2 * 4) = 3;
		Assert.Equal(usable, Module1.GameStatePrototype_CanUseWeapon(Part(s), (WeaponType)weapon));
	}

	[Theory]
	[InlineData(0.5f, -0.5f, 2, -2)]
	[InlineData(0f, 0.2f, 0, 1)]
	[InlineData(-0.15f, 0.15f, 0, 0)]
	public void CellRoundsHalfAwayFromZero(float x, float y, int col, int row)
	{
		int c, r;
		Module1.GameStatePrototype_GetCell(null, x, y, &c, &r);
		Assert.Equal((col, row), (c, r));
	}

	[Theory]
	[InlineData(1, 0, -2, 3)]
	[InlineData(1, -3, 9, 9)]
	[InlineData(2, 0, -20, 20)]
	public void CheckPointRangeStopsBeforeKindThree(int col, int row, int min, int max)
	{
		byte* s = State();
		byte*[] bricks = { Brick(1, -3, 3), Brick(2, -1, 1), Brick(1, 0, 5), Brick(1, 4, 3) };
		Vec(s + 412, 4, 4);
		for (int i = 0; i < 4; i++) *I(At(s, 424), 4 * i) = (int)bricks[i];
		Assert.True(Module1.GameStatePrototype_GetBrickAt(Part(s), 1, 4) == (Brick*)bricks[3]);
		Assert.True(Module1.GameStatePrototype_GetBrickAt(Part(s), 2, -1) == (Brick*)bricks[1]);
		Assert.True(Module1.GameStatePrototype_GetBrickAt(Part(s), 2, 4) == null);
		int lo = 9, hi = 9;
		Module1.GameStatePrototype_GetCheckPointRowRange(St(s), (Brick*)Brick(col, row, 0), &lo, &hi);
		Assert.Equal((min, max), (lo, hi));
		*I(bricks[0], 112) = 2;
		Assert.True(Module1._CompareBrickByCheckPointIndex_((Brick*)bricks[1], (Brick*)bricks[0]));
	}
}
