using System;
using System.Runtime.InteropServices;
using Xunit;
using M = Module1;

public unsafe class ActionsTests
{
	static byte* Vec(byte* v, int n, int size)
	{
		var d = (byte*)M.@new((uint)(n * size));
		*(int*)(v + 12) = (int)d;
		*(int*)(v + 16) = *(int*)(v + 20) = (int)(d + n * size);
		return d;
	}

	static int Sides(params CharacterInfo*[][] sides)
	{
		var v = (byte*)M.@new(24);
		var d = Vec(v, sides.Length, 24);
		for (int i = 0; i < sides.Length; i++)
		{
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
		var h = (AIBrickHelper*)M.@new(40);
		*h = new AIBrickHelper { mMinCol = -20, mMinRow = -20, mColCount = 41, mRowCount = 26 };
		var c = (ushort*)Vec((byte*)h + 16, 41 * 26, 2);
		for (int i = 0; i < 41 * 26; i++) c[i] = 0xFFFF;
		return h;
	}

	static void Brick(AIBrickHelper* h, int col, int row, ushort code = 0) =>
		((ushort*)*(int*)((byte*)h + 28))[(row + 20) * 41 + col + 20] = code;

	static ActionGeneratorAI* Gen(AIBrickHelper* h, int sides = 0, int side = 0)
	{
		var g = (ActionGeneratorAI*)M.@new(36);
		g->mBrickHelper = h;
		g->mCharacters = sides;
		g->mSideId = side;
		g->mActionManager = (ActionManager*)M.@new(32);
		return g;
	}

	static int Cell(float v) => (int)(v * 100 / 32 + (v > 0 ? 0.5f : -0.5f));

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
		M.jcv(&ack->mDeviceId, (sbyte*)text);
		var stream = (byte*)M.@new(24);
		*(int*)(stream + 8) = (int)M.@new(4);
		*(int*)(stream + 12) = 4;
		M.ActionWIFIDeviceIdAckStreamOut(ack, (BinaryOutputStream*)stream);
		var back = (ActionWIFIDeviceIdACK*)M.CreateAction(ActionType.WIFIDeviceIdACK, null, 0);
		Assert.Equal(0u, M.jcx(&back->mDeviceId));
		M.ActionWIFIDeviceIdAckStreamIn(back, (BinaryInputStream*)stream);
		Assert.Equal(0, stream[4]);
		Assert.Equal("device-7", Marshal.PtrToStringAnsi((IntPtr)M.jcm(&back->mDeviceId)));
		M.ActionWIFIDeviceIdAckStreamIn(back, (BinaryInputStream*)stream);
		Assert.Equal(1, stream[4]);
		Assert.Equal("device-7", Marshal.PtrToStringAnsi((IntPtr)M.jcm(&back->mDeviceId)));
	}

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

	[Theory]
	[InlineData(false, 1, true)]
	[InlineData(true, 0, true)]
	[InlineData(true, 1, false)]
	public void EnabledGeneratorQueuesAimAndFire(bool enabled, int pending, bool empty)
	{
		var h = Grid();
		for (int c = -20; c <= 20; c++) Brick(h, c, 1);
		var shooter = Char(0, 0);
		var g = Gen(h, Sides(new[] { shooter }, new[] { Char(10, 0) }));
		g->mEnabled = enabled;
		g->mPendingTurns = pending;
		M.ActionGeneratorAIGenerate(g, 0.016f);
		Assert.Equal(empty, M.ActionManagerIsEmpty(g->mActionManager));
		if (empty) return;
		Assert.Equal(0, g->mPendingTurns);
		var q = *(ActionBase***)((byte*)g->mActionManager + 20);
		Assert.Equal(2, (*(int*)((byte*)g->mActionManager + 24) - (int)q) / 4);
		Assert.Equal(ActionType.AIAdjustTargetByAngleAndPower, q[0]->mType);
		Assert.Equal(ActionType.AIFire, q[1]->mType);
		var aim = (ActionAIAdjustTargetByAngleAndPower*)q[0];
		float x, y;
		M.CheckIfParabolaHitsBrick(g, shooter, 0f, 0f, aim->mPower * (float)Math.Cos(aim->mAngle), -aim->mPower * (float)Math.Sin(aim->mAngle), 10f, 6f, 0.05f, &x, &y, false);
		Assert.InRange(Cell(x), 9, 11);
	}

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
		var items = (int*)M.@new(56);
		items[5] = itemCommand;
		items[7] = -1;
		var view = (int*)M.@new(12);
		view[2] = (int)items;
		Assert.Equal(found, M.FindViewItemByCommand((ViewBase*)view, (ButtonCommand)asked) == (ViewItem*)items);
	}
}
