/*
 * Checks bullet sounds and updates, character walking, aiming, power, life and action gates,
 * camera pan, clamp and follow, and the renderer's choice of animation. Every object is a raw byte
 * block whose fields are written at fixed offsets. Played drains the shared
 * AudioDevice.PlayedSamples record, so each assertion sees only the sounds played since the last
 * drain. The xUnit "Statics" collection keeps these tests from running in parallel with others in
 * that collection, because the sound record, AnimationRecords and ShotGunEffect are static.
 */
using System.Linq;
using Xunit;

[Collection("Statics")]
public unsafe class CombatTests
{
	static byte* Mem(int size) => (byte*)Module1.@new((uint)size);
	/// <summary>
	/// Takes a snapshot and then clears the record. Calling it once before an action throws away
	/// earlier sounds.
	/// </summary>
	static int[] Played() { var p = AudioDevice.PlayedSamples.ToArray(); AudioDevice.PlayedSamples.Clear(); return p; }
	static float F(byte* p, int at) => *(float*)(p + at);

	static byte* NewCharacter(float life, byte* body = null)
	{
		// +116 holds 100, and AddLife caps life at that value. +120 holds the current life. The
		// body pointer goes at +76, and a fresh 152-byte body is used when none is given.
		byte* c = Mem(308);
		*(float*)(c + 116) = 100f;
		*(float*)(c + 120) = life;
		*(int*)(c + 76) = (int)(body != null ? body : Mem(152));
		return c;
	}

	/// <summary>
	/// The render state's int at +8 indexes AnimationRecords, with 28 bytes per record. The first
	/// int of a record is its animation type.
	/// </summary>
	static CharacterAnimType Anim(byte* state) => (CharacterAnimType)(*(int*)(Module1.AnimationRecords + *(int*)(state + 8) * 28));

	/// <summary>
	/// The bullet kind is at +100, the flying flag at +236 and the hit flag at +268. A sound plays
	/// only when a flag turns from 0 to 1, so a second update with the flag still set adds nothing.
	/// Kinds 7 and 15 have only a hit sound, and kind 4 has none.
	/// </summary>
	[Theory]
	[InlineData(0, (int)SoundType.BulletFlying, (int)SoundType.BulletHit)]
	[InlineData(13, (int)SoundType.BallFlying, (int)SoundType.BallHit)]
	[InlineData(7, -1, (int)SoundType.NailHit)]
	[InlineData(15, -1, (int)SoundType.BrickHit)]
	[InlineData(4, -1, -1)]
	public void BulletSoundsPlayOnceOnEachRisingEdge(int kind, int flying, int hit)
	{
		byte* b = Mem(356);
		*(int*)(b + 100) = kind;
		Played();
		*(int*)(b + 236) = 1;
		Module1.UpdateBulletSounds((BulletBase*)b);
		Module1.UpdateBulletSounds((BulletBase*)b);
		Assert.Equal(flying < 0 ? new int[0] : new[] { flying }, Played());
		*(int*)(b + 268) = 1;
		// Raising the hit flag plays the hit sound once, even though the flying flag is still set.
		Module1.UpdateBulletSounds((BulletBase*)b);
		Module1.UpdateBulletSounds((BulletBase*)b);
		Assert.Equal(hit < 0 ? new int[0] : new[] { hit }, Played());
		*(int*)(b + 236) = 0;
		// Dropping the flying flag and raising it again makes a new rising edge, so the flying
		// sound plays again.
		Module1.UpdateBulletSounds((BulletBase*)b);
		*(int*)(b + 236) = 1;
		Module1.UpdateBulletSounds((BulletBase*)b);
		Assert.Equal(flying < 0 ? 0 : 1, Played().Length);
	}

	[Theory]
	[InlineData(0, 2)]
	[InlineData(1, 0)]
	public void NailAndTreasureSoundsRespectSilentFlag(byte silent, int count)
	{
		byte* b = Mem(356);
		// A nonzero byte at +140 silences both the nail's flying sound and the treasure's appear
		// sound.
		b[140] = silent;
		Played();
		Module1.NailPlayFlyingSound((BulletNail*)b);
		Module1.TreasurePlaySound((BulletTreasure*)b);
		Assert.Equal(new[] { (int)SoundType.BallFlying, (int)SoundType.TreasureAppear }.Take(count), Played());
	}

	/// <summary>
	/// The counter is at +124 and the done byte at +132. The body's flags are at +0 and its speed
	/// at +68.
	/// </summary>
	[Fact]
	public void GrenadeFinishesOnceAndStopsItsBody()
	{
		byte* body = Mem(152);
		byte* g = Mem(356);
		*(int*)(g + 76) = (int)body;
		*(int*)(g + 124) = 2;
		*(short*)body = 8 | 2;
		*(float*)(body + 68) = 5f;
		// After one update the grenade is not done. Bit 8 of the body flags is cleared (10 becomes
		// 2), and the speed is kept.
		Module1.GrenadeUpdate((BulletGrenade*)g, 0.1f);
		Assert.Equal(0, g[132]);
		Assert.Equal(2, *(short*)body);
		Assert.Equal(5f, F(body, 68));
		// By the third update the grenade is done and its counter is 0. Bit 8 is set again (giving
		// 10), and the speed at +68 is zeroed.
		Module1.GrenadeUpdate((BulletGrenade*)g, 0.1f);
		Module1.GrenadeUpdate((BulletGrenade*)g, 0.1f);
		Assert.Equal(1, g[132]);
		Assert.Equal(0, *(int*)(g + 124));
		Assert.Equal(10, *(short*)body);
		Assert.Equal(0f, F(body, 68));
	}

	[Fact]
	public void PricklyBallCountsDownPastDoneAndCannonWaitsForHit()
	{
		byte* p = Mem(356);
		*(int*)(p + 76) = (int)Mem(152);
		*(int*)(p + 124) = 1;
		// A prickly ball that starts at 1 is done after two updates, and its counter keeps going
		// down to -1.
		Module1.PricklyBallUpdate((BulletPricklyBall*)p, 0.1f);
		Module1.PricklyBallUpdate((BulletPricklyBall*)p, 0.1f);
		Assert.Equal(1, p[132]);
		Assert.Equal(-1, *(int*)(p + 124));
		byte* c = Mem(356);
		*(int*)(c + 76) = (int)Mem(152);
		Module1.CannonUpdate((BulletCannon*)c, 0.1f);
		Assert.Equal(0, c[132]);
		*(int*)(c + 64) = 1;
		// The cannon stays unfinished until the int at +64 becomes 1.
		Module1.CannonUpdate((BulletCannon*)c, 0.1f);
		Assert.Equal(1, c[132]);
	}

	/// <summary>
	/// Left is byte +128, right is byte +129, and the walk speed is +200. With both pressed, left
	/// wins and gives -3. A dead character leaves the body's +68 and +76 untouched, while a living
	/// one gets its +76 set to 0.
	/// </summary>
	[Theory]
	[InlineData(1, 1, 50f, -3f)]
	[InlineData(0, 1, 50f, 3f)]
	[InlineData(1, 0, 0f, 7f)]
	public void WalkSetsBodySpeedForLivingCharacter(byte left, byte right, float life, float expected)
	{
		byte* body = Mem(152);
		byte* c = NewCharacter(life, body);
		*(float*)(body + 68) = 7f;
		*(float*)(body + 76) = 2f;
		c[128] = left;
		c[129] = right;
		*(float*)(c + 200) = 3f;
		Module1.CharacterApplyWalk((Character*)c);
		Assert.Equal(expected, F(body, 68));
		Assert.Equal(life > 0 ? 0f : 2f, F(body, 76));
	}

	/// <summary>
	/// The aim length is kept within 0.3 to 1.5 in these rows: 3 becomes 1.5, and -0.1 becomes
	/// -0.3. A negative x sets the facing byte at +156 to 1, and x = 0 leaves it as it was.
	/// </summary>
	[Theory]
	[InlineData(3f, 0f, 1, 1.5f, 0f, 0)]
	[InlineData(-0.1f, 0f, 0, -0.3f, 0f, 1)]
	[InlineData(0f, 0.5f, 1, 0f, 0.5f, 1)]
	public void SetTargetKeepsAimRangeAndFacing(float x, float y, byte facing, float ex, float ey, byte eFacing)
	{
		byte* c = NewCharacter(50f);
		c[156] = facing;
		Module1.CharacterSetTarget((Character*)c, x, y);
		Assert.Equal(ex, F(c, 136), 5);
		Assert.Equal(ey, F(c, 140), 5);
		Assert.Equal(eFacing, c[156]);
	}

	[Fact]
	public void PowerMapsToAimLengthAndBackUnlessFixed()
	{
		byte* c = NewCharacter(50f);
		float x, y;
		// Power maps linearly onto an aim length from 0.3 to 1.5: 0.3 + 0.5 * 1.2 = 0.9.
		// CharacterGetPower turns 0.9 back into 0.5.
		Module1.CharacterTargetFromAngle((Character*)c, 0f, 0.5f, &x, &y);
		Assert.Equal(0.9f, x, 5);
		Assert.Equal(0.5f, Module1.CharacterGetPower((Character*)c, x, y), 5);
		*(int*)(c + 132) = 3;
		// With the int at +132 set to 3, fixed power returns 1 whatever the aim, and it stores 1
		// at +304. With the int at 0, it returns 0.
		Module1.CharacterSetFixedPower((Character*)c, true);
		Assert.Equal(1f, Module1.CharacterGetPower((Character*)c, x, y));
		Assert.Equal(1f, F(c, 304));
		*(int*)(c + 132) = 0;
		Module1.CharacterSetFixedPower((Character*)c, true);
		Assert.Equal(0f, Module1.CharacterGetPower((Character*)c, x, y));
	}

	/// <summary>
	/// Byte +144 marks a pending press. The first release handles it, and the second release finds
	/// nothing to handle.
	/// </summary>
	[Fact]
	public void HandleReleaseIsHandledOnlyOnce()
	{
		byte* c = NewCharacter(50f);
		c[144] = 1;
		Assert.Equal(HandleResultType.Handled, Module1.CharacterHandleRelease((Character*)c, 0f, 0f));
		Assert.Equal(HandleResultType.NotHandled, Module1.CharacterHandleRelease((Character*)c, 0f, 0f));
	}

	/// <summary>
	/// Life is capped at 100 (90 + 30 gives 100) but may go below zero (50 - 60 gives -10). A
	/// character at 0 life gains nothing and plays no Get sound. A character counts as alive only
	/// while its life is above 0.
	/// </summary>
	[Theory]
	[InlineData(90f, 30f, 100f, 1)]
	[InlineData(50f, -60f, -10f, 1)]
	[InlineData(0f, 30f, 0f, 0)]
	public void AddLifeIsCappedAndOnlyForTheLiving(float life, float add, float expected, int sounds)
	{
		byte* c = NewCharacter(life);
		Played();
		Module1.CharacterAddLife((Character*)c, add);
		Assert.Equal(expected, F(c, 120));
		Assert.Equal(sounds, Played().Count(s => s == (int)SoundType.Get));
		Assert.Equal(expected > 0, Module1.CharacterIsAlive((Character*)c));
	}

	/// <summary>
	/// The gates read the ints at +160, +164 and +212, together with life. Acting fails whenever
	/// +160 and +164 are both 1. Shooting with the flag set can still pass in that case (row 2).
	/// Shooting fails with 0 life and +212 = 0, and it also fails with +164 = 0.
	/// </summary>
	[Theory]
	[InlineData(1, 1, -1, 50f, false, false, false)]
	[InlineData(1, 1, -1, 50f, true, false, true)]
	[InlineData(0, 1, -1, 50f, false, true, true)]
	[InlineData(1, 1, 0, 0f, true, true, false)]
	[InlineData(1, 0, -1, 50f, true, true, false)]
	public void CanActAndCanShootGates(int i160, int i164, int i212, float life, bool line, bool act, bool shoot)
	{
		byte* c = NewCharacter(life);
		*(int*)(c + 160) = i160;
		*(int*)(c + 164) = i164;
		*(int*)(c + 212) = i212;
		Assert.Equal(act, Module1.CharacterCanAct((Character*)c));
		Assert.Equal(shoot, Module1.CharacterCanShoot((Character*)c, line));
	}

	static byte* NewCamera(float maxX)
	{
		byte* cam = Mem(112);
		// Floats from +8 onward: 480, 320, 240 and 160; an x range from 0 to maxX; then 0, a
		// position of (1000, 500) at +40/+44, and a divisor of 2 at +48.
		float[] v = { 480, 320, 240, 160, 0, maxX, 0, 1000, 1000, 500, 2 };
		for (int i = 0; i < v.Length; i++) *(float*)(cam + 8 + i * 4) = v[i];
		*(int*)(cam + 52) = 1;
		return cam;
	}

	[Fact]
	public void PanMovesByZoomAndStaysClamped()
	{
		byte* cam = NewCamera(2000);
		// Panning moves the position against the drag, divided by +48: 1000 - 40/2 = 980 and 500 +
		// 40/2 = 520. It also clears the follow flag at +52.
		Module1.CameraPan((Camera*)cam, 40f, -40f);
		Assert.Equal(980f, F(cam, 40));
		Assert.Equal(520f, F(cam, 44));
		Assert.Equal(0, *(int*)(cam + 52));
		// The clamp keeps x within 0 + 240/2 and maxX - 240/2, which gives 1880 here, and keeps y
		// at no less than 160/2 = 80.
		Module1.CameraPan((Camera*)cam, -4000f, 4000f);
		Assert.Equal(1880f, F(cam, 40));
		Assert.Equal(80f, F(cam, 44));
		*(float*)(cam + 28) = 200f;
		// With maxX at 200 the range 120..80 is empty, so x is set to the middle, (0 + 200) / 2 =
		// 100.
		Module1.CameraClamp((Camera*)cam);
		Assert.Equal(100f, F(cam, 40));
		float x, y;
		// Worked through: 100 + (500 - 240) / 2 = 230, which at 100 per world unit gives 2.3.
		Module1.CameraScreenToPhysics((Camera*)cam, 500f, 160f, &x, &y);
		Assert.Equal(2.3f, x, 5);
	}

	/// <summary>
	/// Following sets +52 and stores the clamped x range at +96/+100. The value at +88 fits 2 × (x
	/// span + 840), where 840 is the y span from 80 to 1000 - 80. For example, 2 × (1760 + 840) =
	/// 5200, and a narrow world gives 2 × (0 + 840) = 1680.
	/// </summary>
	[Theory]
	[InlineData(2000f, 120f, 1880f, 5200f)]
	[InlineData(200f, 100f, 100f, 1680f)]
	public void FollowBallAndFlagRangeCollapsesWhenWorldIsNarrow(float maxX, float lo, float hi, float perimeter)
	{
		byte* cam = NewCamera(maxX);
		Module1.CameraSetFollowTarget((Camera*)cam, CameraFollowTargetType.BallAndFlag);
		Assert.Equal(1, *(int*)(cam + 52));
		Assert.Equal(lo, F(cam, 96));
		Assert.Equal(hi, F(cam, 100));
		Assert.Equal(perimeter, F(cam, 88));
	}

	[Theory]
	[InlineData((int)WeaponType.Gun, (int)CharacterAnimType.EquipGun)]
	[InlineData((int)WeaponType.Stick, (int)CharacterAnimType.EquipStick)]
	[InlineData((int)WeaponType.BrickCreator, (int)CharacterAnimType.EquipBrickCreator)]
	[InlineData((int)WeaponType.None, (int)CharacterAnimType.Stand)]
	public void EquipWeaponPicksItsAnimation(int w, int e)
	{
		var weapon = (WeaponType)w;
		var expected = (CharacterAnimType)e;
		var r = (CharacterRenderer*)Mem(4);
		byte* c = NewCharacter(50f);
		Module1.RendererEquipWeapon(r, (Character*)c, weapon);
		var s = Module1.CharacterRenderer_GetRenderState(r, (Character*)c);
		Assert.Equal(expected, Anim((byte*)s));
		Assert.True(weapon == WeaponType.None ? Module1.RendererIsStandAnim(r, s) : Module1.RendererIsEquipAnim(r, s));
		// Each character gets its own render state, so a second character's state differs from the
		// first's.
		Assert.NotEqual((nint)s, (nint)Module1.CharacterRenderer_GetRenderState(r, (Character*)NewCharacter(50f)));
	}

	[Theory]
	[InlineData((int)CharacterAnimType.Stand, true, true)]
	[InlineData((int)CharacterAnimType.WalkAngleToAcrobat, false, false)]
	[InlineData((int)CharacterAnimType.AttackSnakeHand, true, false)]
	[InlineData((int)CharacterAnimType.DevilStand, false, false)]
	[InlineData((int)CharacterAnimType.EquipBrickCreator, true, false)]
	[InlineData((int)CharacterAnimType.StandBundle, true, true)]
	[InlineData((int)CharacterAnimType.CharacterAnimType_EvadeD, false, false)]
	public void JobActionCoversEquipAndStandRanges(int anim, bool job, bool stand)
	{
		var r = (CharacterRenderer*)Mem(4);
		var c = (Character*)NewCharacter(50f);
		var s = Module1.CharacterRenderer_GetRenderState(r, c);
		// Sets each animation directly, then checks it against the job-action range and the stand
		// range. RendererStand afterwards returns every row to Stand.
		Module1.CharacterRenderer_SetAnimation(r, s, (CharacterAnimType)anim, false);
		Assert.Equal(job, Module1.CharacterRenderer_IsJobActionAnimation(r, c));
		Assert.Equal(stand, Module1.RendererIsStandAnim(r, s));
		Module1.RendererStand(r, c);
		Assert.Equal(CharacterAnimType.Stand, Anim((byte*)s));
	}

	/// <summary>
	/// The first devil-walk update starts the walk-in transition, and Stand does not interrupt it.
	/// </summary>
	[Fact]
	public void StandDoesNotCutWalkTransition()
	{
		var r = (CharacterRenderer*)Mem(4);
		var c = (Character*)NewCharacter(50f);
		var s = Module1.CharacterRenderer_GetRenderState(r, c);
		Module1.RendererUpdateDevilWalk(r, c);
		Assert.Equal(CharacterAnimType.WalkAngleToDevil, Anim((byte*)s));
		Module1.RendererStand(r, c);
		Assert.Equal(CharacterAnimType.WalkAngleToDevil, Anim((byte*)s));
		((byte*)c)[216] = 1;
		*(int*)((byte*)c + 208) = -1;
		Played();
		// With byte +216 set and the int at +208 set to -1, the next update moves on to WalkDevil
		// and plays BrickDestroy once.
		Module1.RendererUpdateDevilWalk(r, c);
		Assert.Equal(CharacterAnimType.WalkDevil, Anim((byte*)s));
		Assert.Equal(new[] { (int)SoundType.BrickDestroy }, Played());
	}

	[Fact]
	public void AttackAndRunFollowAimDirection()
	{
		var r = (CharacterRenderer*)Mem(4);
		byte* c = NewCharacter(50f);
		*(float*)(c + 136) = -1f;
		var s = Module1.CharacterRenderer_GetRenderState(r, (Character*)c);
		*(int*)(Module1.ShotGunEffect + 72) = 5;
		// With aim x = -1 and the effect's +72 set to 5, the attack picks AttackShotGun5, resets
		// +72 to 0, and sets both bytes 12 and 84.
		Module1.RendererAttack(r, (Character*)c);
		Assert.Equal(CharacterAnimType.AttackShotGun5, Anim((byte*)s));
		Assert.Equal(1, Module1.ShotGunEffect[12] & Module1.ShotGunEffect[84]);
		Assert.Equal(0, *(int*)(Module1.ShotGunEffect + 72));
		Module1.CharacterRenderer_SetAnimation(r, s, CharacterAnimType.CharacterAnimType_RunL, false);
		Assert.True(Module1.CharacterRenderer_IsRunAnimation(r, s));
		Assert.False(Module1.CharacterRenderer_IsCarryRunAnimation(r, s));
		*(float*)(c + 140) = 5f;
		// An aim y of 5 at +140 overrides the left run to the downward run.
		Module1.CharacterRenderer_OverrideCharacterAnimType(r, (Character*)c, s);
		Assert.Equal(CharacterAnimType.CharacterAnimType_RunD, Anim((byte*)s));
	}
}
