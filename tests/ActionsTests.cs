/*
 * Checks how actions are built and streamed, how rays and parabolas are traced across a brick
 * grid, how the walkable range is found, and how the AI generator queues a turn. Each fixture is
 * built by hand in memory from M.@new, by writing pointers and values at fixed offsets, and is
 * then passed to a Module1 function. Grid makes an empty cell array and Brick writes codes into
 * it. Sides makes nested pointer vectors of characters, and Gen joins a grid and a side list into
 * a generator. Cell turns a traced world coordinate back into a grid index.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;
using M = Module1;

public unsafe class ActionsTests
{
	/// <summary>
	/// Sets up the three-pointer header at v+12/+16/+20 so that the vector holds n elements of the
	/// given size and is full: the first pointer is the start, and both the second and third are
	/// the end. The pointers are stored as 32-bit ints, as the code under test reads them.
	/// </summary>
	static byte* Vec(byte* v, int n, int size)
	{
		var d = (byte*)M.@new((uint)(n * size));
		*(int*)(v + 12) = (int)d;
		*(int*)(v + 16) = *(int*)(v + 20) = (int)(d + n * size);
		return d;
	}

	/// <summary>
	/// Builds a vector of sides, where each 24-byte element is itself a vector of CharacterInfo
	/// pointers, and returns its address as the int that mCharacters holds.
	/// </summary>
	static int Sides(params CharacterInfo*[][] sides)
	{
		var v = (byte*)M.@new(24);
		var d = Vec(v, sides.Length, 24);
		for (int i = 0; i < sides.Length; i++)
		{
			// Each element d + 24*i is used as the header of its own pointer vector, so a side
			// with no characters still gets a start pointer and an end pointer that are equal.
			var p = (CharacterInfo**)Vec(d + 24 * i, sides[i].Length, 4);
			for (int j = 0; j < sides[i].Length; j++) p[j] = sides[i][j];
		}
		return (int)v;
	}

	static CharacterInfo* Char(int col, int row)
	{
		var c = (CharacterInfo*)M.@new(40);
		c->mCol = col;
		c->mRow = row;
		return c;
	}

	// Cells -20..20 x -20..5, empty.
	static AIBrickHelper* Grid()
	{
		// The grid spans 41 columns (-20..20) and 26 rows (-20..5). A cell is found at (row -
		// mMinRow) * mColCount + (col - mMinCol).
		var h = (AIBrickHelper*)M.@new(40);
		*h = new AIBrickHelper { mMinCol = -20, mMinRow = -20, mColCount = 41, mRowCount = 26 };
		// The cell vector's header is placed at h+16, so its start pointer sits at h+28, which is
		// where Brick reads it.
		var c = (ushort*)Vec((byte*)h + 16, 41 * 26, 2);
		// Every cell starts as 0xFFFF, the mark for an empty cell in these tests.
		for (int i = 0; i < 41 * 26; i++) c[i] = 0xFFFF;
		return h;
	}

	/// <summary>
	/// Writes a brick code into one cell. For example, col 5 and row 0 land at index (0+20)*41 +
	/// 5+20 = 845.
	/// </summary>
	static void Brick(AIBrickHelper* h, int col, int row, ushort code = 0) =>
		((ushort*)*(int*)((byte*)h + 28))[(row + 20) * 41 + col + 20] = code;

	/// <summary>
	/// Only the grid and the side list are set. A side list of 0 means that no characters are
	/// supplied.
	/// </summary>
	static ActionGeneratorAI* Gen(AIBrickHelper* h, int sides = 0)
	{
		var g = (ActionGeneratorAI*)M.@new(36);
		g->mBrickHelper = h;
		g->mCharacters = sides;
		return g;
	}

	/// <summary>
	/// Converts world units to cells at 0.32 per cell and rounds half away from zero. For example,
	/// 1.6 gives 5.0 + 0.5, which truncates to 5, and -0.32 gives -1.0 - 0.5, which truncates to
	/// -1.
	/// </summary>
	static int Cell(float v) => (int)(v * 100 / 32 + (v > 0 ? 0.5f : -0.5f));

	/// <summary>
	/// Every type from 0 to 31 yields an action that carries the given tick, type and state. AIFire
	/// and the values 99 and -1 yield null.
	/// </summary>
	[Fact]
	public void CreateActionMakesEveryTypeAndNullForOthers()
	{
		var state = (BaseGameState*)M.@new(4);
		for (int t = 0; t < 32; t++)
		{
			var a = M.CreateAction((ActionType)t, state, 77);
			Assert.True(a != null);
			Assert.Equal(77, a->mTick);
			Assert.Equal((ActionType)t, a->mType);
			Assert.True(a->mGameState == state);
		}
		Assert.True(M.CreateAction(ActionType.AIFire, state, 1) == null);
		Assert.True(M.CreateAction((ActionType)99, state, 1) == null);
		Assert.True(M.CreateAction((ActionType)(-1), state, 1) == null);
	}

	[Fact]
	public void DeviceIdAckWrittenThenReadBack()
	{
		var ack = (ActionWIFIDeviceIdACK*)M.CreateAction(ActionType.WIFIDeviceIdACK, null, 0);
		var text = Marshal.StringToHGlobalAnsi("device-7");
		M.StringAssign(&ack->mDeviceId, (sbyte*)text);
		// The stream header is built by hand, with a buffer pointer at +8 and 4 at +12. The same
		// stream object is then written to and read from twice.
		var stream = (byte*)M.@new(24);
		*(int*)(stream + 8) = (int)M.@new(4);
		*(int*)(stream + 12) = 4;
		M.ActionWIFIDeviceIdAckStreamOut(ack, (BinaryOutputStream*)stream);
		var back = (ActionWIFIDeviceIdACK*)M.CreateAction(ActionType.WIFIDeviceIdACK, null, 0);
		Assert.Equal(0u, M.StringLength(&back->mDeviceId));
		// The first read restores the text into an empty string. The byte at +4 reads 0 after it
		// and 1 after the second read, and the text stays "device-7" both times.
		M.ActionWIFIDeviceIdAckStreamIn(back, (BinaryInputStream*)stream);
		Assert.Equal(0, stream[4]);
		Assert.Equal("device-7", Marshal.PtrToStringAnsi((IntPtr)M.StringCStr(&back->mDeviceId)));
		M.ActionWIFIDeviceIdAckStreamIn(back, (BinaryInputStream*)stream);
		Assert.Equal(1, stream[4]);
		Assert.Equal("device-7", Marshal.PtrToStringAnsi((IntPtr)M.StringCStr(&back->mDeviceId)));
	}

	/// <summary>
	/// The returned BrickType is the code of the brick that was hit, -1 when the ray reaches its
	/// end in open ground, or -2 when it leaves the grid. In the third row, y1 = -9.6 would be row
	/// -30, but the trace stops at row -21, just past the top row -20.
	/// </summary>
	[Theory]
	[InlineData(0f, 0f, 3.2f, 0f, 2, 5, 0)]      // through the brick at (5,0): stops in it
	[InlineData(0f, -1.6f, 3.05f, -1.6f, -1, 9, -5)] // open ground: reaches its last full step
	[InlineData(0f, 0f, 0f, -9.6f, -2, 0, -21)]   // leaves the grid
	public void RayStopsAtBrickOrReachesEnd(float x0, float y0, float x1, float y1, int brick, int col, int row)
	{
		var h = Grid();
		Brick(h, 5, 0, 2);
		float x, y;
		Assert.Equal((BrickType)brick, M.CheckIfRayHitsBrick(Gen(h), null, x0, y0, x1, y1, &x, &y, true));
		Assert.Equal(col, Cell(x));
		Assert.Equal(row, Cell(y));
	}

	/// <summary>
	/// Another character at cell 4 lies in a flat path. It stops the trace with -2, and the stop
	/// point at its cell, only when it is on the shooter's side and canHurt is false.
	/// </summary>
	[Theory]
	[InlineData(0, false, -2)] // teammate in the path: refused
	[InlineData(0, true, -1)]
	[InlineData(1, false, -1)] // an opponent does not stop the trace
	public void ParabolaThroughTeammateIsOutOfRange(int otherSide, bool canHurt, int expected)
	{
		var shooter = Char(0, 0);
		var other = Char(4, 0);
		var sides = otherSide == 0 ? Sides(new[] { shooter, other }, new CharacterInfo*[0]) : Sides(new[] { shooter }, new[] { other });
		float x, y;
		Assert.Equal((BrickType)expected, M.CheckIfParabolaHitsBrick(Gen(Grid(), sides), shooter, 0f, 0f, 2f, 0f, 0f, 3f, 0.05f, &x, &y, canHurt));
		if (expected == -2) Assert.Equal(4, Cell(x));
	}

	/// <summary>
	/// A ledge at row 1 spans cells 0..2, or 0..0.64 in world units. A brick at (2,-1) pulls the
	/// right end in to 0.32, and a brick in the feet row at (0,0) pushes the left end out to 0.32.
	/// </summary>
	[Theory]
	[InlineData(99, 0, 0f, 0.64f)]
	[InlineData(2, -1, 0f, 0.32f)] // brick two rows above the ground
	[InlineData(0, 0, 0.32f, 0.64f)] // brick in the feet row
	public void WalkableRangeOnThreeBrickLedge(int wallCol, int wallRow, float left, float right)
	{
		var h = Grid();
		for (int c = 0; c < 3; c++) Brick(h, c, 1);
		if (wallCol != 99) Brick(h, wallCol, wallRow);
		float l, r;
		M.FindNonBrickRange(Gen(h), 0.32f, 0f, &l, &r);
		Assert.Equal(left, l, 4);
		Assert.Equal(right, r, 4);
	}

	// The generator GameStatePrototype_CreateManagers makes, given what the game's caller sets:
	// the bricks (a floor at row 1), the side lists, its own side 0, enabled, pending turns.
	static ActionGeneratorAI* Made(int sides, bool enabled, int pending, out ActionManager* queue)
	{
		// A 972-byte state with the queue pointer at +44. GameStatePrototype_CreateManagers leaves
		// its generator pointer at +60, and the test then replaces that generator's grid with a
		// full floor at row 1.
		var state = (byte*)M.@new(972);
		queue = (ActionManager*)M.@new(32);
		*(ActionManager**)(state + 44) = queue;
		M.GameStatePrototype_CreateManagers((GameStatePrototype*)state);
		var g = *(ActionGeneratorAI**)(state + 60);
		var h = Grid();
		for (int c = -20; c <= 20; c++) Brick(h, c, 1);
		g->mBrickHelper = h; g->mCharacters = sides; g->mSideId = 0; g->mEnabled = enabled; g->mPendingTurns = pending;
		return g;
	}

	/// <summary>
	/// Repeats the rating the generator is expected to use. It returns MinValue for an out-of-range
	/// trace; otherwise it fills the distance from the stop point to the target (0.32 per cell) and
	/// the flight time stopX / vx.
	/// </summary>
	static float Score(ActionGeneratorAI* g, CharacterInfo* shooter, CharacterInfo* target, float angle, float power)
	{
		WeaponTestResult t = default;
		float vx = (float)(power * Math.Cos(angle));
		// The vertical speed is -power * sin(angle). Higher rows have smaller numbers, so a
		// positive sine launches upward.
		if (M.CheckIfParabolaHitsBrick(g, shooter, 0f, 0f, vx, (float)(-power * Math.Sin(angle)), 10f, 6f, 0.05f, &t.mStopX, &t.mStopY, false) == BrickType.OutOfRange)
			return float.MinValue;
		t.mPower = power;
		float dx = t.mStopX - (float)(target->mCol * 32.0 / 100.0), dy = t.mStopY - (float)(target->mRow * 32.0 / 100.0);
		t.mDistance = (float)Math.Sqrt(dx * dx + dy * dy);
		t.mFlightTime = t.mStopX / vx;
		return M.RateWeaponTestResult(&t);
	}

	/// <summary>
	/// Either a disabled generator or a generator with no pending turns must leave the queue empty.
	/// </summary>
	[Theory]
	[InlineData(false, 1)]
	[InlineData(true, 0)]
	public void DisabledOrSpentGeneratorQueuesNothing(bool enabled, int pending)
	{
		var g = Made(Sides(new[] { Char(0, 0) }, new[] { Char(10, 0) }), enabled, pending, out var queue);
		M.ActionGeneratorAIGenerate(g, 0.016f);
		Assert.True(M.ActionManagerIsEmpty(queue));
	}

	[Fact]
	public void AITurnQueuesTheBestRatedShotAtItsTargetThenFire()
	{
		var shots = new System.Collections.Generic.List<(float, float)>();
		foreach (int col in new[] { 10, -6 })
		{
			CharacterInfo* shooter = Char(0, 0), target = Char(col, 0);
			var g = Made(Sides(new[] { shooter }, new[] { target }), true, 1, out var queue);
			M.ActionGeneratorAIGenerate(g, 0.016f);
			// The queue's pointer array starts at +20 and ends at +24, so its count is the byte
			// difference divided by 4.
			var q = *(ActionBase***)((byte*)queue + 20);
			Assert.Equal((2, 0), ((*(int*)((byte*)queue + 24) - (int)q) / 4, g->mPendingTurns));
			Assert.Equal((ActionType.AIAdjustTargetByAngleAndPower, ActionType.AIFire), (q[0]->mType, q[1]->mType));
			var aim = (ActionAIAdjustTargetByAngleAndPower*)q[0];
			float best = float.MinValue;
			// Searches angles from 5° to 175° in 10° steps and powers from 1 to 15. The queued aim
			// must score exactly the best value found on this grid.
			for (float degrees = 5f; degrees < 180f; degrees += 10f)
				for (float power = 1f; power <= 15f; power += 1f)
					best = Math.Max(best, Score(g, shooter, target, (float)(degrees * Math.PI / 180.0), power));
			Assert.Equal(best, Score(g, shooter, target, aim->mAngle, aim->mPower));
			shots.Add((aim->mAngle, aim->mPower));
		}
		// Targets at col 10 and col -6 lie on opposite sides, so the chosen shots must differ.
		Assert.NotEqual(shots[0], shots[1]);
	}

	/// <summary>
	/// An action made for tick 5 counts as reached at tick 5 and later, but not at tick 4.
	/// </summary>
	[Theory]
	[InlineData(4, false)]
	[InlineData(5, true)]
	[InlineData(6, true)]
	public void TickReachedFromItsTickOn(int now, bool reached)
	{
		Assert.Equal(reached, M.ActionBaseIsTickReached(M.CreateAction(ActionType.Jump, null, 5), now));
	}

	[Theory]
	[InlineData(0, 0, false)] // command 0 never matches
	[InlineData(3, 3, true)]
	[InlineData(3, 4, false)]
	public void ViewItemByCommand(int itemCommand, int asked, bool found)
	{
		// A hand-built item block: the int at index 5 holds the item's command, and the int at
		// index 7 is -1. The view's item pointer sits at view+8.
		var items = (int*)M.@new(56);
		items[5] = itemCommand;
		items[7] = -1;
		var view = (int*)M.@new(12);
		view[2] = (int)items;
		Assert.Equal(found, M.FindViewItemByCommand((ViewBase*)view, (ButtonCommand)asked) == (ViewItem*)items);
	}
}
