/*
 * Checks menu views, the main-menu state object, buttons and scroll bars by building them in @new
 * blocks and setting fields at byte offsets through the I, F and S helpers. View writes a table of
 * 28-byte item records ending in a -1 marker and hangs it at view byte 8, which is where the item
 * lookups and updates read it. Audio, store and draw effects land in recording statics
 * (AudioDevice, StorePageRequested, Jge.Draws) that the assertions inspect. Several tests end by
 * restoring shared values such as the volumes, so later tests in the Statics collection see the
 * defaults.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;
using H = HandleResultType;
using C = ButtonCommand;

[Collection("Statics")]
public unsafe class MenuTests
{
	static byte* N(int n) => (byte*)Module1.@new((uint)n);
	static int I(byte* p, int o) => *(int*)(p + o);
	static void I(byte* p, int o, int v) => *(int*)(p + o) = v;
	static void F(byte* p, int o, float v) => *(float*)(p + o) = v;
	static std.basic_string* B(byte* p) => (std.basic_string*)p;
	static void S(byte* h, string s) => Module1.StringAssign(B(h), A(s));
	static string S(byte* h) => Marshal.PtrToStringAnsi((IntPtr)Module1.StringCStr(B(h)));
	static sbyte* A(string s) => (sbyte*)Marshal.StringToHGlobalAnsi(s);
	/// <summary>
	/// Counts the 28-byte elements between the begin word at byte 12 and the end word at byte 16 of
	/// a vector.
	/// </summary>
	static int Len(void* v) => (I((byte*)v, 16) - I((byte*)v, 12)) / 28;
	static JTouch* T(float x, float y) { var t = (JTouch*)N(8); t->mX = x; t->mY = y; return t; }

	/// <summary>
	/// Each triple fills offsets 0, 4 and 20 of a 28-byte record, and the record after the last
	/// gets -1 at offset 0 to end the table. FindViewItemByCommand matches offset 20; in the update
	/// test, offset 0 selects the item type and offset 4 indexes the value table.
	/// </summary>
	static byte* View(int size, params int[] items)
	{
		int n = items.Length / 3;
		var t = N(28 * n + 28);
		for (int i = 0; i < n; i++) { I(t, i * 28, items[3 * i]); I(t, i * 28 + 4, items[3 * i + 1]); I(t, i * 28 + 20, items[3 * i + 2]); }
		I(t, n * 28, -1);
		var v = N(size); *(byte**)(v + 8) = t; return v;
	}
	static byte* Item(byte* v, int i) => *(byte**)(v + 8) + i * 28;
	/// <summary>
	/// The texture's ints at 8 and 12 are set to 1024, and the quad's floats at bytes 44 and 48
	/// carry its width and height.
	/// </summary>
	static byte* Quad(float w, float h) { var q = N(72); var tex = N(16); I(tex, 8, 1024); I(tex, 12, 1024); *(byte**)q = tex; F(q, 44, w); F(q, 48, h); return q; }

	[Fact]
	public void FindsItemByCommandButNeverCommandZero()
	{
		// The commands at offset 20 are 0, 4 and 3. Command 0 never matches, even though item 0
		// carries it, and a view whose table pointer is zero finds nothing.
		var v = (ViewBase*)View(36, 1, 0, 0, 1, 0, 4, 1, 0, 3);
		Assert.True(Module1.FindViewItemByCommand(v, C.ButtonCommand_MenuRight) == (ViewItem*)Item((byte*)v, 2));
		Assert.True(Module1.FindViewItemByCommand(v, (C)0) == null);
		Assert.True(Module1.FindViewItemByCommand(v, C.Scroll) == null);
		Assert.True(Module1.FindViewItemByCommand((ViewBase*)N(36), C.ButtonCommand_MenuOK) == null);
	}

	[Theory]
	[InlineData(0, true)]
	[InlineData(1, false)]
	public void UpdateRefreshesType3ItemsUntilReleased(int busy, bool refreshed)
	{
		var table = (byte*)Module1.GetValueTable();
		var values = N(12); I(values, 8, 77);
		*(byte**)table = values; I(table, 4, 3); I(table, 8, busy);
		var v = View(36, 3, 2, 0, 1, 2, 0, 3, 9, 0);
		I(Item(v, 2), 8, 5);
		Assert.True(Module1.ViewBase_Init((ViewBase*)v));
		Module1.DialogBase_Update((DialogBase*)v, 0.1f);
		// After the refresh, item 0 reads values[2] = 77 and item 1 (type 1) is untouched. Item 2,
		// whose index 9 lies past the count of 3, drops from 5 to 0. With the table busy, nothing
		// changes.
		Assert.Equal(refreshed ? new[] { 77, 0, 0 } : new[] { 0, 0, 5 }, new[] { I(Item(v, 0), 8), I(Item(v, 1), 8), I(Item(v, 2), 8) });
		Module1.DialogBase_Release((DialogBase*)v);
		I(values, 8, 1); I(table, 8, 0);
		// After Release, the room-name update leaves item 0 as it was, even though the values and
		// the flag have changed.
		Module1.MenuBattleServerRoomName_Update((MenuBattleServerRoomName*)v, 0.1f);
		Assert.Equal(refreshed ? 77 : 0, I(Item(v, 0), 8));
	}

	[Theory]
	[InlineData(-1, -1, 1234, 1234, 1235)]
	[InlineData(4000, 4001, 4000, 4001, 4001)]
	public void PortsDefaultTo1234And1235(int server, int client, int s, int cHost, int cJoin)
	{
		var m = N(300); I(m, 80, server); I(m, 84, client);
		var M = (GameStateMenuMain*)m;
		// A port of -1 means the default: the server and hosting client get 1234, and a joining
		// client gets 1235. Set ports are used as given, and a hosting client takes the server's
		// port (4000).
		Assert.Equal(new[] { s, cHost, cJoin }, new[] { Module1.GameStateMenuMain_GetServerPort(M), Module1.GameStateMenuMain_GetClientPort(M, false), Module1.GameStateMenuMain_GetClientPort(M, true) });
	}

	[Fact]
	public void PendingMusicPlaysOnceAndVolumesReachTheDevice()
	{
		var m = (GameStateMenuMain*)N(300);
		var sm = (byte*)Module1.GetSoundManager();
		// Pending track 3 sits at sound-manager int 4, with byte 10 set before playing.
		I(sm, 4, 3); sm[10] = 1; AudioDevice.Music = -1;
		Module1.GameStateMenuMain_PlayPendingMusic(m);
		Assert.Equal(-1, I(sm, 4)); Assert.Equal(3, AudioDevice.Music); Assert.True(AudioDevice.MusicLooping);
		// The first call consumed the pending track (-1), so a second call starts nothing.
		AudioDevice.Music = -1; Module1.GameStateMenuMain_PlayPendingMusic(m);
		Assert.Equal(-1, AudioDevice.Music);
		Module1.GameStateMenuMain_SetMusicVolume(m, 0.25f); Module1.GameStateMenuMain_SetSampleVolume(m, 0.5f);
		Assert.Equal(new[] { 0.25f, 0.5f, 0.25f, 0.5f }, new[] { Module1.GameStateMenuMain_GetMusicVolume(m), Module1.GameStateMenuMain_GetSampleVolume(m), AudioDevice.MusicVolume, AudioDevice.SampleVolume });
		// Restores full volume so later tests do not inherit the lowered levels.
		Module1.GameStateMenuMain_SetMusicVolume(m, 1); Module1.GameStateMenuMain_SetSampleVolume(m, 1);
	}

	[Theory]
	[InlineData(1, false, 5, 5, 6)]
	[InlineData(1, true, 1, 1, 3)]
	[InlineData(8, true, 5, 5, 6)]
	[InlineData(0, true, 29, 9, 30)]
	[InlineData(11, false, -1, -1, 0)]
	public void RebuildListsTheTypesPlaygroundsAndClampsSelection(int level, bool join, int last, int selected, int count)
	{
		var m = N(300); var M = (GameStateMenuMain*)m;
		// Sets the level at 220, the join flag at byte 288, int 224 to 1, the selection at 96 to
		// 9, and a name at 124 that the rebuild must not touch.
		I(m, 220, level); m[288] = (byte)(join ? 1 : 0); I(m, 224, 1); I(m, 96, 9); S(m + 124, "keep");
		Module1.GameStateMenuMain_RebuildPlaygroundList(M);
		// The last index goes to 92 and the selection is clamped to it. For level 1 solo there are
		// 6 entries, so 9 becomes 5. Level 0 with join gives 30 entries and keeps 9, while level
		// 11 gives none and both fields read -1.
		Assert.Equal(new[] { last, selected, count }, new[] { I(m, 92), I(m, 96), Module1.GameStateMenuMain_GetPlaygroundCount(M) });
		Assert.Equal("keep", S(m + 124));
		// An out-of-range 70 is clamped back to the stored last index.
		I(m, 96, 70); Module1.GameStateMenuMain_ClampSelection(M);
		Assert.Equal(last, I(m, 96));
	}

	[Fact]
	public void PagesAListOfSixNamesAndSelectsBySlot()
	{
		var m = N(300); var M = (GameStateMenuMain*)m; var page = (std.StringVector*)N(24); int hi;
		I(m, 220, 1); Module1.GameStateMenuMain_RebuildPlaygroundList(M);
		S(m + 124, "1-3");
		// A page holds at most four names. From index 0, the current name "1-3" is the third, so
		// the highlight is 2.
		Module1.GameStateMenuMain_GetVisiblePlaygrounds(M, page, &hi);
		Assert.Equal(4, Len(page)); Assert.Equal(2, hi);
		Module1.GameStateMenuMain_SetFirstVisibleIndex(M, 4);
		// Starting at 4 leaves two names, "x-2" first, and no highlight since the current name is
		// not among them.
		Module1.GameStateMenuMain_GetVisiblePlaygrounds(M, page, &hi);
		Assert.Equal("x-2", S((byte*)Module1.StringVector_At(page, 0)));
		Assert.Equal(new[] { 2, -1, 4 }, new[] { Len(page), hi, Module1.GameStateMenuMain_GetFirstVisibleIndex(M) });
		// Slot 1 of the page starting at 4 is index 5. It copies that entry's name in and is the
		// last entry, so the selection is not before last.
		Module1.GameStateMenuMain_SelectPlayground(M, 1);
		Assert.Equal(5, Module1.GameStateMenuMain_GetSelectedIndex(M)); Assert.Equal("x-3", S(m + 124)); Assert.False(Module1.GameStateMenuMain_IsSelectionBeforeLast(M));
		// An empty slot clears the index to -1 but keeps the previous name.
		Module1.GameStateMenuMain_SelectPlayground(M, 9);
		Assert.Equal(-1, Module1.GameStateMenuMain_GetSelectedIndex(M)); Assert.Equal("x-3", S(m + 124));
		// A first index past the end is clamped to 5.
		Module1.GameStateMenuMain_SetFirstVisibleIndex(M, 9);
		Assert.Equal(5, Module1.GameStateMenuMain_GetFirstVisibleIndex(M));
	}

	[Fact]
	public void PlaygroundNameTakesInputUnder20Characters()
	{
		var m = N(300); var M = (GameStateMenuMain*)m; var s = N(28);
		S(m + 124, new string('p', 19));
		// 19 characters is under 20, so the first "ab" is taken, giving 21; the second append is
		// refused.
		Module1.GameStateMenuMain_AppendPlaygroundName(M, A("ab")); Module1.GameStateMenuMain_AppendPlaygroundName(M, A("ab"));
		Module1.GameStateMenuMain_GetPlaygroundFileName(M, B(s));
		Assert.Equal(new string('p', 19) + "ab", S(s));
	}

	[Theory]
	[InlineData(0, 0, false, true)]
	[InlineData(1, 1, true, false)]
	[InlineData(29, 2, true, false)]
	[InlineData(30, 3, true, true)]
	[InlineData(31, 3, false, true)]
	public void RoomNameOneTo30AndPasswordNoneOr3(int room, int pwd, bool roomOk, bool pwdOk)
	{
		var m = N(300); var M = (GameStateMenuMain*)m;
		S(m + 152, new string('r', room)); S(m + 184, new string('k', pwd));
		// Room names of 1 to 30 characters are valid; passwords are valid when empty or exactly 3
		// characters.
		Assert.Equal(new[] { roomOk, pwdOk }, new[] { Module1.GameStateMenuMain_IsRoomNameValid(M), Module1.GameStateMenuMain_IsRoomPasswordValid(M) });
		// Appends are taken only below the limits: a 29-character room becomes 31 while 30 stays
		// 30, and a 2-character password becomes 4 while 3 stays 3.
		Module1.GameStateMenuMain_AppendRoomName(M, A("zz")); Module1.GameStateMenuMain_AppendRoomPassword(M, A("zz"));
		Assert.Equal(new[] { (uint)(room < 30 ? room + 2 : room), (uint)(pwd < 3 ? pwd + 2 : pwd) }, new[] { Module1.StringLength(B(m + 152)), Module1.StringLength(B(m + 184)) });
		Module1.GameStateMenuMain_SetRemoteUserInfo(M, A("ann"), A("fr"));
		var a = N(28); var b = N(28);
		Module1.GameStateMenuMain_GetRemoteUserInfo(M, B(a), B(b));
		Assert.Equal("ann fr", S(a) + " " + S(b));
	}

	[Fact]
	public void ThumbnailChooserPagesRightAndSelects()
	{
		var v = N(120); var V = (MenuChoosePlaygroundByThumbnail*)v;
		Module1.MenuChoosePlaygroundByThumbnail_LoadPlaygrounds(V, (GameType)12);
		// The test sets the entry count (6 for type 12), a page field of 4 at 108 and no selection
		// (-1 at 116) by hand.
		I(v, 100, (I(v, 92) - I(v, 88)) / 28); I(v, 108, 4); I(v, 116, -1);
		Assert.Equal(6, I(v, 100));
		// OK with no selection is left to other handlers.
		Assert.Equal(H.NotHandled, Module1.MenuChoosePlaygroundByThumbnail_HandleCommand(V, C.ButtonCommand_MenuOK));
		Assert.Equal(H.Handled, Module1.MenuChoosePlaygroundByThumbnail_HandleCommand(V, C.ButtonCommand_MenuRight));
		Assert.Equal(H.Handled, Module1.MenuChoosePlaygroundByThumbnail_HandleCommand(V, C.ButtonCommand_MenuRight));
		// Two Right commands move 112 to 1 and 104 to 2, leaving the selection empty.
		Assert.Equal(new[] { 1, 2, -1 }, new[] { I(v, 112), I(v, 104), I(v, 116) });
		// Reset with true takes the value at 108 (4) as the selection, after which OK is handled.
		Module1.MenuChoosePlaygroundByThumbnail_ResetSelection(V, true);
		Assert.Equal(4, I(v, 116));
		Assert.Equal(H.Handled, Module1.MenuChoosePlaygroundByThumbnail_HandleCommand(V, C.ButtonCommand_MenuOK));
		Module1.MenuChoosePlaygroundByThumbnail_HandleCommand(V, C.ButtonCommand_MenuLeft); Module1.MenuChoosePlaygroundByThumbnail_HandleCommand(V, C.ButtonCommand_MenuLeft);
		// Two Left commands bring 112 back to 0 and 104 to 4, clearing the selection.
		Assert.Equal(new[] { 0, 4, -1 }, new[] { I(v, 112), I(v, 104), I(v, 116) });
		Assert.Equal(H.NotHandled, Module1.MenuChoosePlaygroundByThumbnail_HandleCommand(V, C.Scroll));
		Assert.Equal(new[] { 112f, 240f, 367f, 147f, 147f }, new[] { Module1.Thumbnail0CenterX, Module1.Thumbnail1CenterX, Module1.Thumbnail2CenterX, Module1.Thumbnail1CenterY, Module1.Thumbnail2CenterY });
		// A thumbnail centred at 240, 147 accepts 289.9, 179.9 but not x = 290, so the horizontal
		// half-width of 50 is exclusive.
		Assert.True(Module1.MenuChoosePlaygroundByThumbnail_IsPointInThumbnail(V, 289.9f, 179.9f, 240f, 147f));
		Assert.False(Module1.MenuChoosePlaygroundByThumbnail_IsPointInThumbnail(V, 290f, 147f, 240f, 147f));
	}

	[Fact]
	public void MoreGamesAsksTheStoreForTheChosenGame()
	{
		var V = (MenuMoreGames*)N(52);
		// The More commands choose the game (byte 48 becomes 2) and GetNow asks the store for that
		// game's page.
		Assert.Equal(H.Handled, Module1.MenuMoreGames_HandleCommand(V, C.ButtonCommand_MoreGamesLiteMore));
		Assert.Equal(2, I((byte*)V, 48));
		Module1.MenuMoreGames_HandleCommand(V, C.ButtonCommand_MoreGamesLiteGetNow);
		Assert.Equal("GetLiteVersioniFighter", Module1.StorePageRequested);
		Module1.MenuMoreGames_HandleCommand(V, C.ButtonCommand_MoreGamesFullMore); Module1.MenuMoreGames_HandleCommand(V, C.ButtonCommand_MoreGamesFullGetNow);
		Assert.Equal("GetFullVersionChocChocPop", Module1.StorePageRequested);
		Assert.Equal(H.NotHandled, Module1.MenuMoreGames_HandleCommand(V, C.ButtonCommand_MenuOK));
	}

	[Theory]
	[InlineData(5, 2, 4, -1)]
	[InlineData(0, 2, 0, -1)]
	[InlineData(16, 3, 17, -1)]
	[InlineData(17, 3, 17, -1)]
	[InlineData(3, 4, 3, 0)]
	public void HelpPagesRunFrom0To17(int page, int command, int after, int result)
	{
		// Quad float 36 starts at -1 so the test can see whether the page change moved it.
		var v = N(44); var q = Quad(100, 50); F(q, 36, -1);
		I(v, 36, page); *(byte**)(v + 40) = q;
		// Commands 2 and 3 step down and up within 0 to 17, and the ends hold. Command 4 is not
		// handled.
		Assert.Equal((H)result, Module1.MenuHelpView_HandleCommand((MenuHelpView*)v, (C)command));
		Assert.Equal(after, I(v, 36));
		// A page change sets quad float 36 to page * 100 (5 to 4 gives 400); an unchanged page
		// leaves -1.
		Assert.Equal(after != page ? after * 100 : -1, *(float*)(q + 36));
	}

	[Theory]
	[InlineData(0, 0.5f, -14)]
	[InlineData(-820, 0.5f, 0)]
	public void CreditsScrollAndStartOver(float offset, float dt, float after)
	{
		var v = N(48); F(v, 36, offset);
		Module1.MenuCreditView_Update((MenuCreditView*)v, dt);
		// From offset 0, half a second scrolls to -14, a rate of 28 per second; from -820 it
		// starts over at 0.
		Assert.Equal(after, *(float*)(v + 36));
	}

	[Fact]
	public void ViewsDrawTheirItemsThenTheirOwnPart()
	{
		Module1.Jge.Reset();
		// The view has a single item whose quad is at offset 24 and position at offsets 12 and 16.
		var v = View(64, 1, 0, 0, 1, 0, 0); var q = Quad(200, 10);
		*(byte**)(Item(v, 0) + 24) = q; F(Item(v, 0), 12, 5); F(Item(v, 0), 16, 6);
		S(v + 36, "Bob");
		Module1.MenuPlayerName_Render((MenuPlayerName*)v);
		I(v, 40, 0); Module1.MenuWinView_Render((MenuWinView*)v);
		*(byte**)(v + 36) = q; Module1.MenuOption_RenderSlider((MenuOption*)v, Module1.GetRenderer(), 1, 2, 25);
		*(byte**)(v + 44) = q; I(v, 48, 2); Module1.MenuMoreGames_Render((MenuMoreGames*)v);
		var d = Module1.Jge.Draws;
		Assert.Equal("RenderQuad DrawString RenderQuad RenderQuad FillRect RenderQuad", string.Join(" ", d.Select(x => x.Call)));
		// The slider draws 50 wide for value 1 of 2 while the quad itself keeps its 200 width, so
		// it scales the draw rather than the quad.
		Assert.Equal(new[] { 5f, 6f, 239f, 53f, 50f, 200f, 480f, 320f, 227f, 142f }, new[] { d[0].X, d[0].Y, d[1].X, d[1].Y, d[3].Width, *(float*)(q + 44), d[4].Width, d[4].Height, d[5].X, d[5].Y });
		Assert.Equal("Bob", d[1].Text);
	}

	/// <summary>
	/// A visible, enabled 200x200 button at 10, 10 that the touch and scroll tests reshape.
	/// </summary>
	static byte* Button(int size) { var b = N(size); var B = (BaseButton*)b; B->mX = 10; B->mY = 10; B->mWidth = 200; B->mHeight = 200; B->isVisible = true; Module1.BaseButton_SetEnabled(B, true); return b; }

	[Theory]
	[InlineData(10, 10, true, true, -1)]
	[InlineData(210, 50, true, true, 0)]
	[InlineData(50, 9, true, true, 0)]
	[InlineData(50, 50, false, true, 0)]
	[InlineData(50, 50, true, false, 0)]
	public void RadioButtonEatsATouchInsideOnly(float x, float y, bool visible, bool enabled, int result)
	{
		var b = Button(44); var B = (BaseButton*)b;
		B->isVisible = visible; Module1.BaseButton_SetEnabled(B, enabled);
		// A touch at the 10, 10 corner is eaten (-1), while x = 210 or y = 9 fall outside. The
		// left and top edges count as inside and the right edge does not. Invisible or disabled
		// buttons ignore touches.
		Assert.Equal((H)result, Module1.RadioButton_OnTouchDown((RadioButton*)b, T(x, y)));
	}

	[Theory]
	[InlineData(0, 15, 110, -1, 50)]
	[InlineData(1, 110, 15, -1, 50)]
	[InlineData(0, 15, 15, -1, 0)]
	[InlineData(0, 300, 110, 0, 7)]
	public void ScrollBarTouchSetsTheValueUnderIt(int mode, float x, float y, int down, float value)
	{
		var s = (ScrollBar*)Button(64);
		s->mMode = (ScrollMode)mode; s->mScrollHeight = 200; s->mThumbHeight = 20; s->mMaxValue = 100; s->mValue = 7;
		// The value is (pos - 10 - 10) / 180 * 100 along the axis the mode picks, clamped: 110
		// gives 50 and 15 gives 0. A touch off the bar is ignored and leaves 7.
		Assert.Equal((H)down, Module1.ScrollBar_OnTouchDown(s, T(x, y)));
		Assert.Equal(value, s->mValue);
		Module1.Jge.Reset(); s->mThumb = (JQuad*)Quad(20, 20);
		Module1.ScrollBar_Render(s, Module1.GetRenderer());
		// The thumb is drawn at 10 + 180 * value / 100 on the same axis.
		Assert.Equal(10 + 180 * value / 100.0, mode == 0 ? Module1.Jge.Draws[0].Y : Module1.Jge.Draws[0].X, 3);
		Assert.Equal(H.Handled, Module1.ScrollBar_OnTouchUp(s, T(500, 500)));
		// Releasing at 500, 500 counts as handled and drives the value to its maximum of 100.
		Assert.Equal(100, s->mValue);
	}
}
