/*
 * Drives the editor through touch events in screen pixels. At the default camera, grid cell (col,
 * row) lies at pixel (240 + 32*col, 160 + 32*row), and that is how Press aims. Type reads a
 * brick's type through Editor_FindBrick, and Count reads the brick vector (24 bytes per brick,
 * start at +224, last at +228). A press acts according to mSelectedMode. Rotate and rail calls
 * take world coordinates at 0.32 per cell. The Jge draw record is static, so these tests share the
 * "Statics" collection.
 */
using System.Linq;
using Xunit;

[Collection("Statics")]
public unsafe class EditorTests
{
	/// <summary>
	/// The camera is initialised before the mode buttons are created, and the mode is set last.
	/// </summary>
	static Editor* New(int mode)
	{
		var e = (Editor*)Module1.@new(300);
		Module1.Editor_InitCamera(e);
		Module1.Editor_CreateModeButtons(e);
		e->mSelectedMode = mode;
		return e;
	}

	static void Press(Editor* e, int mode, int col, int row)
	{
		e->mSelectedMode = mode;
		Module1.Editor_OnTouchDown(e, 240 + col * 32, 160 + row * 32);
	}

	static int Type(Editor* e, int col, int row)
	{
		var b = Module1.Editor_FindBrick(e, col, row, 0);
		return b == null ? -1 : b->mBrickType;
	}

	static int Count(Editor* e) => (*(int*)((nint)e + 228) - *(int*)((nint)e + 224)) / 24;

	/// <summary>
	/// Each brick mode stores its own code in the pressed cell. Mode 1 then selects that brick and
	/// starts a move.
	/// </summary>
	[Theory]
	[InlineData(3, 19)]
	[InlineData(4, 3)]
	[InlineData(5, 2)]
	[InlineData(6, 1)]
	[InlineData(7, 4)]
	[InlineData(8, 0)]
	[InlineData(9, 5)]
	[InlineData(10, 18)]
	[InlineData(11, 20)]
	public void PressInABrickModePlacesItsCodeAndSelectFindsIt(int mode, int code)
	{
		var e = New(mode);
		Press(e, mode, 2, -1);
		Assert.Equal(code, Type(e, 2, -1));
		Assert.Equal(1, Count(e));
		Press(e, 1, 2, -1);
		Assert.True(e->mMinBrickInfo == Module1.Editor_FindBrick(e, 2, -1, 0));
		Assert.True(e->mIsMove);
	}

	[Fact]
	public void PressOnAButtonOrInPanModePlacesNothing()
	{
		var e = New(4);
		// Pixel (20, 300) falls on a mode button with mX 16. A press in mode 0 clears the button
		// selection and places nothing.
		Module1.Editor_OnTouchDown(e, 20, 300);
		Assert.True(e->mSelectedButton != null && e->mSelectedButton->mX == 16);
		Press(e, 0, 1, 1);
		Assert.True(e->mSelectedButton == null);
		Assert.Equal(0, Count(e));
		// While a selection is active, a press starts the selection instead of placing a brick.
		// Its x (272 = 240 + 32) is stored in mSelectX1.
		e->mSelecting = true;
		Press(e, 4, 1, 1);
		Assert.Equal(0, Count(e));
		Assert.Equal(272f, e->mSelectX1);
	}

	[Fact]
	public void PlacingOnAnOccupiedCellRetypesItAndCheckpointsAreNumbered()
	{
		var e = New(4);
		for (int c = 0; c < 3; c++)
			Press(e, 10, c, 0);
		// Overwriting a checkpoint with an ordinary brick and then making it a checkpoint again
		// gives it index 3. The brick count stays at 3.
		Press(e, 4, 1, 0);
		Press(e, 10, 1, 0);
		Assert.Equal(3, Count(e));
		Assert.Equal(new[] { 0, 3, 2 }, new[] { 0, 1, 2 }.Select(c => Module1.Editor_FindBrick(e, c, 0, 0)->mCheckPointIndex));
		// A mode-12 press places a character, and a mode-13 press on the same cell sets its type
		// to 1.
		Press(e, 12, 5, 5);
		Press(e, 13, 5, 5);
		Assert.Equal(1, Module1.Editor_FindCharacter(e, 5, 5, 0)->mCharacterType);
	}

	[Fact]
	public void EraseRemovesOnlyTheTouchedBrickAndCharacter()
	{
		var e = New(4);
		for (int c = 0; c < 6; c++)
			Press(e, c == 3 ? 10 : 4, c, 0);
		Press(e, 12, 3, 0);
		Press(e, 12, 4, 0);
		// A mode-2 press erases both the brick and the character in cell 3 and leaves their
		// neighbours.
		Press(e, 2, 3, 0);
		Assert.Equal(new[] { 3, 3, 3, -1, 3, 3 }, Enumerable.Range(0, 6).Select(c => Type(e, c, 0)));
		Assert.True(Module1.Editor_FindCharacter(e, 3, 0, 0) == null && Module1.Editor_FindCharacter(e, 4, 0, 0) != null);
		// A drag in erase mode keeps erasing: cell 4 loses its brick and its character.
		Module1.Editor_OnTouchMove(e, 240 + 4 * 32, 160);
		Assert.Equal(4, Count(e));
		Assert.True(Module1.Editor_FindCharacter(e, 4, 0, 0) == null);
	}

	/// <summary>
	/// A move with no earlier press neither places bricks nor sets mIsScale.
	/// </summary>
	[Fact]
	public void MoveWithoutAPressDoesNothing()
	{
		var e = New(4);
		Module1.Editor_OnTouchMove(e, 300, 200);
		Assert.Equal(0, Count(e));
		Assert.False(e->mIsScale);
	}

	[Fact]
	public void MovePansPaintsAndDrags()
	{
		var e = New(0);
		// At ratio 0.5 the drag moves the camera against the pointer, doubled: a total of (+20,
		// -10) pixels gives offsets of (-40, +20).
		e->mCamera.mRatio = 0.5f;
		Module1.Editor_OnTouchDown(e, 240, 160);
		Module1.Editor_OnTouchMove(e, 250, 160);
		Module1.Editor_OnTouchMove(e, 260, 150);
		Assert.Equal(-40f, e->mCamera.mOffsetWidth);
		Assert.Equal(20f, e->mCamera.mOffsetHeight);
		Assert.True(e->mIsScale);
		// Stopping copies the offsets into the bounds and zeroes mMoveWidth.
		Module1.Editor_StopCamera(e);
		Assert.Equal((-40f, 20f, 0f), (e->mCamera.mBoundsLeft, e->mCamera.mBoundsTop, e->mCamera.mMoveWidth));
		e = New(0);
		// In rail mode, dragging across cells 0..4 lays a rail brick in each one.
		Press(e, 11, 0, 0);
		for (int c = 1; c < 5; c++)
			Module1.Editor_OnTouchMove(e, 240 + c * 32, 160);
		Assert.Equal(5, Module1.Editor_CountRailBricks(e));
		// A mode-1 drag moves the rail brick at (0,0), which has code 20, to (0,2). A later move
		// to (1,0) leaves it at (0,2).
		Press(e, 1, 0, 0);
		Module1.Editor_OnTouchMove(e, 240, 160 + 64);
		Assert.True(e->mDragging);
		Assert.Equal(20, Type(e, 0, 2));
		Assert.Equal(-1, Type(e, 0, 0));
		Module1.Editor_OnTouchMove(e, 240 + 32, 160);
		Assert.Equal(20, Type(e, 0, 2));
	}

	/// <summary>
	/// Each call turns the brick one step. Type 0 cycles 10, 6, 14, 0; type 3 does not change; type
	/// 32 goes to 33 and then 20, 21, 22.
	/// </summary>
	[Theory]
	[InlineData(0, 10, 6, 14, 0)]
	[InlineData(3, 3, 3, 3, 3)]
	[InlineData(32, 33, 20, 21, 22)]
	public void RotateTurnsABrickThroughItsCycle(int start, int a, int b, int c, int d)
	{
		var e = New(4);
		Press(e, 4, 1, 2);
		Module1.Editor_FindBrick(e, 1, 2, 0)->mBrickType = start;
		var seen = new int[4];
		for (int i = 0; i < 4; i++)
		{
			// (0.32, 0.64) is cell (1, 2). Cell (-1, 2) has no brick, so the rotate there returns
			// false.
			Assert.True(Module1.Editor_RotateBrickAt(e, 0.32f, 0.64f));
			seen[i] = Type(e, 1, 2);
		}
		Assert.Equal(new[] { a, b, c, d }, seen);
		Assert.False(Module1.Editor_RotateBrickAt(e, -0.32f, 0.64f));
	}

	/// <summary>
	/// A zoom step is 0.1. Zooming in caps at 1 (0.95 becomes 1), and zooming out floors at 0.41
	/// (0.45 becomes 0.41).
	/// </summary>
	[Theory]
	[InlineData(0.95f, true, 1f)]
	[InlineData(0.5f, true, 0.6f)]
	[InlineData(0.45f, false, 0.41f)]
	[InlineData(0.8f, false, 0.7f)]
	public void ZoomStepsWithinItsLimitsAndClamps(float ratio, bool zoomIn, float expected)
	{
		var e = New(0);
		e->mCamera.mRatio = ratio;
		e->mCamera.mOffsetWidth = 5000f;
		if (zoomIn) Module1.Editor_ZoomIn(e); else Module1.Editor_ZoomOut(e);
		Assert.Equal(expected, e->mCamera.mRatio, 5);
		// The oversized offset is clamped to 1616 - 240/ratio, for example 1616 - 240/0.6 = 1216.
		Assert.Equal(1616f - 240f / expected, e->mCamera.mOffsetWidth, 2);
		Assert.Equal(e->mCamera.mRatio, e->mCameraRatio);
	}

	/// <summary>
	/// In an empty column a checkpoint may span rows -20..20.
	/// </summary>
	[Fact]
	public void CheckpointColumnStopsAtSolidBricks()
	{
		var e = New(10);
		Press(e, 10, 0, 0);
		var cp = Module1.Editor_FindBrick(e, 0, 0, 0);
		int min = 99, max = 99;
		Module1.Editor_GetCheckPointRowRange(e, cp, &min, &max);
		Assert.Equal((-20, 20), (min, max));
		// Bricks at rows -3 and 3 bound the range to -2..2. The mode-9 brick at row 1 does not
		// stop it.
		Press(e, 4, 0, -3);
		Press(e, 9, 0, 1);
		Press(e, 4, 0, 3);
		cp = Module1.Editor_FindBrick(e, 0, 0, 0);
		Module1.Editor_GetCheckPointRowRange(e, cp, &min, &max);
		Assert.Equal((-2, 2), (min, max));
		// When the brick is not a checkpoint, both outputs are left untouched.
		cp->mBrickType = 3;
		min = max = 99;
		Module1.Editor_GetCheckPointRowRange(e, cp, &min, &max);
		Assert.Equal((99, 99), (min, max));
	}

	/// <summary>
	/// There are two rail bricks and a character at (3,3), which is world point (0.96, 0.96). Its
	/// rail index goes 1, 2 and then wraps to 0. A point with no character returns false.
	/// </summary>
	[Fact]
	public void RailIndexWrapsPastTheRailCount()
	{
		var e = New(11);
		Press(e, 11, 0, 0);
		Press(e, 11, 1, 0);
		Press(e, 12, 3, 3);
		var seen = new int[3];
		for (int i = 0; i < 3; i++)
		{
			Assert.True(Module1.Editor_CycleRailIndexAt(e, 0.96f, 0.96f));
			seen[i] = Module1.Editor_FindCharacter(e, 3, 3, 0)->mRailBrickIndex;
		}
		Assert.Equal(new[] { 1, 2, 0 }, seen);
		Assert.False(Module1.Editor_CycleRailIndexAt(e, 0f, 0f));
	}

	[Fact]
	public void PointerVectorHelpersFillCopyAndFind()
	{
		int* p = stackalloc int[8];
		int v = 7;
		// Fill writes three copies of 7 and returns the end of the range. A count of 0 writes
		// nothing and returns its start.
		Assert.True(Module1.BrickInfoPointerVector_Fill(null, (BrickInfo**)p, 3, (BrickInfo**)&v) == (BrickInfo**)(p + 3));
		Assert.True(Module1.BaseButtonPointerVector_Fill(null, (BaseButton**)p + 3, 0, (BaseButton**)&v) == (BaseButton**)(p + 3));
		p[3] = 8;
		// The backward copy moves p[2..3] so that they end at p+5, giving p[3] = 7 and p[4] = 8.
		// It returns the new start, p+3.
		Assert.True(Module1.CopyBrickInfoPointersBackward((BrickInfo**)p + 2, (BrickInfo**)p + 4, (BrickInfo**)p + 5) == (BrickInfo**)(p + 3));
		Assert.Equal(new[] { 7, 7, 7, 7, 8 }, new[] { p[0], p[1], p[2], p[3], p[4] });
		// Copies p[3..4] to p[0..1] and returns p+2, just past the last element written.
		Assert.True(Module1.PlayerInfoPointerVector_CopyUninitialized(null, (PlayerInfo**)p + 3, (PlayerInfo**)p + 5, (PlayerInfo**)p) == (PlayerInfo**)(p + 2));
		Assert.Equal(8, p[1]);
		BrickInfo* b = stackalloc BrickInfo[3];
		b[1].mCol = 1;
		b[1].mCheckPointIndex = 2;
		BrickInfo key = b[1];
		// The match compares whole entries. Changing only mBrickType makes the search return the
		// end, b+2.
		Assert.True(Module1.FindBrickInfo(b, b + 2, &key) == b + 1);
		key.mBrickType = 5;
		Assert.True(Module1.FindBrickInfo(b, b + 2, &key) == b + 2);
		// The comparison is strict: index 0 sorts before index 2, and an entry is not less than
		// itself.
		Assert.True(Module1._CompareBrickInfoByCheckPointIndex_(b, b + 1));
		Assert.False(Module1._CompareBrickInfoByCheckPointIndex_(b + 1, b + 1));
	}

	[Fact]
	public void RenderDrawsTintWorldAndOverlayThroughTheRenderer()
	{
		var e = New(4);
		Press(e, 4, 2, -1);
		Press(e, 10, 0, 0);
		Press(e, 4, 0, -3);
		e->mCamera.mRatio = 0.5f;
		Module1.Jge.Reset();
		Module1.Editor_Render(e);
		var d = Module1.Jge.Draws;
		// The first draw is a full-screen 480×320 tint in this colour.
		Assert.Equal(new[] { 0.7921569f, 0.8392157f, 0.89411765f, 1f }, d[0].Color);
		Assert.Equal((0f, 0f, 480f, 320f), (d[0].X, d[0].Y, d[0].Width, d[0].Height));
		Assert.Equal(-240f, Module1.ProjectionMinX);
		Assert.Contains(d, r => r.X == 48 && r.Y == -48 && r.Width == 32);
		Assert.Contains(d, r => r.X == -16 && r.Y == -80 && r.Height == 736);
		Assert.Equal(new[] { 1f, 1f, 1f, 1f }, d.Single(r => r.Y == 288 && r.X == 144).Color);
		// One brick, a checkpoint and another brick make 20 draws at ratio 0.5.
		Assert.Equal(20, d.Count);
		e->mCamera.mRatio = 1f;
		Press(e, 1, 2, -1);
		Module1.Editor_OnTouchMove(e, 240 + 96, 160 - 32);
		// After the brick is moved one cell over, a press with mSelecting set adds a selection
		// from (0, 0) to (100, 100). That gives 22 draws, including a half-transparent brick.
		e->mSelecting = true;
		Module1.Editor_OnTouchDown(e, 100, 100);
		Module1.Jge.Reset();
		Module1.Editor_Render(e);
		d = Module1.Jge.Draws;
		Assert.Equal(22, d.Count);
		Assert.Contains(d, r => r.X == 80 && r.Y == -48 && r.Color[3] == 0.5f);
		Assert.Equal((0f, 0f, 100f, 100f), (d[21].X, d[21].Y, d[21].Width, d[21].Height));
	}

	[Fact]
	public void InitReadsTheGridTextThenRenderDraws()
	{
		var e = (Editor*)Module1.@new(300);
		// The text must end in a zero byte, because StringAssign receives it as a C string.
		fixed (byte* t = System.Text.Encoding.ASCII.GetBytes("1,2,3; -4 5 18 7\0"))
			Module1.StringAssign(&e->mEditGridPoints, (sbyte*)t);
		e->mDragging = true;
		Assert.True(Module1.Editor_Init(e));
		// The text gives mode 1 and two bricks, type 3 at (1, 2) and type 18 at (-4, 5). Init also
		// clears mDragging and sets the ratio to 1.
		Assert.Equal((1, 3, 18, 2, false), (e->mSelectedMode, Type(e, 1, 2), Type(e, -4, 5), Count(e), e->mDragging));
		Assert.Equal(1f, e->mCameraRatio);
		Assert.True(Module1.Editor_Init(e));
		Module1.Jge.Reset();
		Module1.Editor_Render(e);
		// A second Init still succeeds, and the render then draws 19 times.
		Assert.Equal(19, Module1.Jge.Draws.Count);
	}
}
