/*
 * Drives Module1's particle, quad, renderer, resource, file and container helpers through raw
 * blocks from @new, reading and writing fields by float or int index, where index k is byte offset
 * 4k. The constructor resets the Gl and Jge recorders, so each test's assertions see only the
 * calls it made itself. The Statics collection keeps these tests from running in parallel with the
 * other classes that touch the same static instances. Curve, Texture and Effect build the inputs
 * that several tests share, so any change to the field layout must be mirrored in those offsets.
 */
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;
using static Module1;

[Collection("Statics")]
public unsafe class EngineTests
{
	/// <summary>
	/// The returned stream pointer is stored straight into the file handle's first int field in the
	/// file test, so it is declared as int.
	/// </summary>
	[DllImport("libc")]
	static extern int fopen(string path, string mode);

	/// <summary>
	/// Lets any block be read as floats by index; F(p)[k] is the float at byte 4k.
	/// </summary>
	static float* F(void* p) => (float*)p;

	/// <summary>
	/// Sets the float at index 22 to 1 before any key is added, feeds keys as (time, value) pairs,
	/// then resets so evaluation starts from the first key. An odd key count makes keys[i + 1]
	/// throw IndexOutOfRangeException.
	/// </summary>
	static JParticleData* Curve(params float[] keys)
	{
		var c = (JParticleData*)@new(92);
		F(c)[22] = 1f;
		for (int i = 0; i < keys.Length; i += 2)
			AddParticleCurveKey(c, keys[i], keys[i + 1]);
		ResetParticleCurve(c);
		return c;
	}

	/// <summary>
	/// Lays out five ints in parameter order: w, h, tw, th, id; the region test relies on tw and th
	/// as the divisors for texture coordinates (32 / 256 = 0.125).
	/// </summary>
	static JTexture* Texture(int w, int h, int tw, int th, int id)
	{
		var t = (int*)@new(20);
		t[0] = w; t[1] = h; t[2] = tw; t[3] = th; t[4] = id;
		return (JTexture*)t;
	}

	/// <summary>
	/// xUnit builds a fresh instance per test, so both recorders are cleared before every test.
	/// </summary>
	public EngineTests()
	{
		Gl.Reset();
		Jge.Reset();
	}

	[Fact]
	public void CurveReachesHalfWayAtHalfTime()
	{
		// Keys (0, 0) and (1, 10); half a unit later the current value at index 0 is 5, compared
		// to four decimals.
		var c = Curve(0f, 0f, 1f, 10f);
		UpdateParticleCurve(c, 0.5f);
		Assert.Equal(5f, F(c)[0], 4);
	}

	[Fact]
	public void CurveClampsAtEachTargetAndRunsOnFromTheValueReached()
	{
		// Keys at values 0, 10 and 4. Two steps of 0.6 reach 1.2, yet the value stops at exactly
		// 10: the 0.2 past the key is not carried on. Float index 2 then holds -6, the change
		// toward 4 over the next unit. A 2-unit step lands on 4 with a slope of 0, and further
		// updates hold at 4.
		var c = Curve(0f, 0f, 1f, 10f, 2f, 4f);
		UpdateParticleCurve(c, 0.6f);
		UpdateParticleCurve(c, 0.6f);
		Assert.Equal(10f, F(c)[0]);
		Assert.Equal(-6f, F(c)[2], 4);
		UpdateParticleCurve(c, 2f);
		Assert.Equal(4f, F(c)[0]);
		Assert.Equal(0f, F(c)[2]);
		UpdateParticleCurve(c, 1f);
		Assert.Equal(4f, F(c)[0]);
	}

	[Theory]
	[InlineData(1, 7f)]
	[InlineData(9, 7f)]
	public void CurveHoldsKeysUpToEight(int keys, float first)
	{
		// Builds keys (i, first + i) for i = 0 to keys - 1; int index 4 counts the stored keys,
		// capped at 8. With one key the value stays 7; with nine keys it is 7.5 after 0.5.
		var c = Curve(Enumerable.Range(0, keys).SelectMany(i => new[] { (float)i, first + i }).ToArray());
		Assert.Equal(keys > 8 ? 8 : keys, ((int*)c)[4]);
		UpdateParticleCurve(c, 0.5f);
		Assert.Equal(keys == 1 ? first : first + 0.5f, F(c)[0], 4);
	}

	/// <summary>
	/// Wires a one-emitter effect. The emitter's first int points back at the effect, its curve at
	/// byte 16 gets a single key of value 3, the quad sits over a 10x6 texture in a 16x8 space, and
	/// floats 2 and 3 give the effect position 12, 34. Int 5 of the effect is the emitter count and
	/// int 6 is the emitter pointer.
	/// </summary>
	static JParticleEffect* Effect(out JParticleEmitter* em, out JQuad* q)
	{
		var fx = InitParticleEffect((JParticleEffect*)@new(48), null);
		em = (JParticleEmitter*)@new(1140);
		q = InitQuad((JQuad*)@new(72), Texture(10, 6, 16, 8, 2));
		*(int*)em = (int)fx;
		SetEmitterQuad(em, q);
		AddParticleCurveKey((JParticleData*)((byte*)em + 16), 0f, 3f);
		F(fx)[2] = 12f; F(fx)[3] = 34f;
		((int*)fx)[5] = 1;
		((int*)fx)[6] = (int)em;
		return fx;
	}

	[Fact]
	public void EmittedParticleIsDrawnByTheRendererInItsCurveColours()
	{
		// With ParticleRenderer cleared, the draw goes through GetRenderer, which is the renderer
		// the assertion expects.
		ParticleRenderer = null;
		StartParticleEffect(Effect(out var em, out var q));
		// Emitter byte 1128 holds the start of the particle pointer array; this takes its first
		// particle.
		var p = **(JParticle***)((byte*)em + 1128);
		// Seven 92-byte curve blocks (23 floats apart) start at particle float 10, and the first
		// float of each is its current value.
		float[] cur = { 0f, 2f, 0.7f, 0.5f, 0.1f, 0.2f, 0.3f };
		for (int k = 0; k < cur.Length; k++)
			F(p)[10 + 23 * k] = cur[k];
		// The draw uses the quad, the effect position, the third value as angle and the second as
		// both scales. Colour comes out as the fifth, seventh, sixth and fourth values: 0.1, 0.3,
		// 0.2, 0.5.
		RenderParticle(p);
		var d = Jge.Draws.Single();
		Assert.Equal(("RenderQuad", (nint)GetRenderer(), (nint)q, 12f, 34f, 0.7f, 2f, 2f), (d.Call, d.Renderer, d.Target, d.X, d.Y, d.Angle, d.XScale, d.YScale));
		Assert.Equal(new[] { 0.1f, 0.3f, 0.2f, 0.5f }, d.Color);
		((int*)p)[3] = 0;
		RenderParticle(p);
		Assert.Single(Jge.Draws);
	}

	[Fact]
	public void StartedEffectIsDoneOnlyWhenItsEmittersFinish()
	{
		var fx = Effect(out var em, out var q);
		// A freshly initialised effect with no emitters counts as finished.
		Assert.True(AreAllEmittersFinished(InitParticleEffect((JParticleEffect*)@new(48), null)));
		StartParticleEffect(fx);
		// Starting a second time leaves three particles rather than six, unlike RestartEmitter
		// below.
		StartParticleEffect(fx);
		// From emitter byte 1116, v[3] and v[4] are the begin and end words at bytes 1128 and
		// 1132; their difference divided by 4 counts the 4-byte pointers.
		int* v = (int*)((byte*)em + 1116);
		Assert.Equal((1, 3, 3), (((byte*)fx)[16], ((int*)em)[274], (v[4] - v[3]) / 4));
		Assert.False(AreAllEmittersFinished(fx));
		((byte*)em)[1085] = 0;
		Assert.False(AreAllEmittersFinished(fx));
		((int*)em)[274] = 0;
		Assert.True(AreAllEmittersFinished(fx));
		ReleaseEffectEmitters(fx);
		Assert.Equal(0, ((int*)fx)[6]);
		// The emitter pointer is now zero, so a second release must pass without touching freed
		// memory.
		ReleaseEffectEmitters(fx);
	}

	[Fact]
	public void EmittedParticlesTakeTheCentredQuadAndEffectPosition()
	{
		Effect(out var em, out var q);
		// SetEmitterQuad centred the 10x6 quad, so its hot spot at floats 13 and 14 is 5, 3.
		Assert.Equal((5f, 3f), (F(q)[13], F(q)[14]));
		RestartEmitter(em);
		// Each restart adds three particles, giving six in both the count and the pointer array.
		RestartEmitter(em);
		int* v = (int*)((byte*)em + 1116);
		Assert.Equal(6, ((int*)em)[274]);
		Assert.Equal(6, (v[4] - v[3]) / 4);
		var p = *(JParticle**)v[3];
		Assert.Equal(((int)q, 12f, 34f), (((int*)p)[3], F(p)[1], F(p)[2]));
	}

	[Fact]
	public void QuadRegionGetsSizeHotSpotAndTextureCoordinates()
	{
		// A region at 32, 16 of size 64x32 on a 256x128 texture gives u0 = 32 / 256 = 0.125, v0 =
		// 16 / 128 = 0.125, u1 = 96 / 256 = 0.375 and v1 = 48 / 128 = 0.375. The rectangle lands
		// in floats 9 to 12, the hot spot in 13 and 14 stays 0, and floats 5 to 8 are not checked.
		var q = InitQuadRegion((JQuad*)@new(72), Texture(200, 100, 256, 128, 3), 32f, 16f, 64f, 32f);
		Assert.Equal(new[] { 0.125f, 0.125f, 0.375f, 0.375f, 32f, 16f, 64f, 32f, 0f, 0f }, Enumerable.Range(1, 14).Where(i => i < 5 || i > 8).Select(i => F(q)[i]));
		CenterQuad(q);
		Assert.Equal((32f, 16f), (F(q)[13], F(q)[14]));
		TranslateQuad(q, 3f, 4f);
		// Translating twice by 3, 4 still leaves 3, 4, so TranslateQuad sets the hot spot rather
		// than adding to it.
		TranslateQuad(q, 3f, 4f);
		Assert.Equal((3f, 4f), (F(q)[13], F(q)[14]));
		// Re-initialising with the quad's own texture takes the full 200x100 size, and u1, v1
		// become 200 / 256 and 100 / 128.
		InitQuad(q, *(JTexture**)q);
		Assert.Equal((200f, 100f, 200f / 256, 100f / 128), (F(q)[11], F(q)[12], F(q)[3], F(q)[4]));
	}

	[Fact]
	public void RendererIsCreatedOnceAndConfigured()
	{
		// Clearing the cached instance forces one construction; the second call must return the
		// same pointer without a second glViewport.
		RendererInstance = null;
		var r = GetRenderer();
		Assert.True(r == GetRenderer());
		Assert.Equal(1, Gl.Calls.Count(c => c == "glViewport"));
		Assert.Equal(new[] { 0, 0, 480, 320 }, Gl.Scissor);
		// The first int starts at -1, the same "nothing bound yet" value that
		// SameTextureIsBoundOnce sets by hand.
		Assert.Equal(-1, *(int*)r);
		Assert.True(new uint[] { 3553, 3042, 3089 }.All(Gl.Enabled.Contains) && !Gl.Enabled.Contains(3024));
		Assert.Equal(-1f, Gl.Matrices[Gl.Projection][11]);
	}

	[Fact]
	public void ViewportSizeSetsViewportScissorAndPixelProjection()
	{
		// A 320x480 size maps pixel 0 to -1 and the far edge to +1: scales 2 / 320 and 2 / 480
		// with offsets -1. The matrix mode is left at model-view, and the batch is flushed once.
		SetViewportSize((JRenderer*)@new(20), 320, 480);
		Assert.Equal(new[] { 0, 0, 320, 480 }, Gl.Viewport);
		Assert.Equal(new[] { 0, 0, 320, 480 }, Gl.Scissor);
		var p = Gl.Matrices[Gl.Projection];
		Assert.Equal((2f / 320, 2f / 480, -1f, -1f), (p[0], p[5], p[12], p[13]));
		Assert.Equal(Gl.ModelView, Gl.MatrixMode);
		Assert.Equal(1, Jge.Flushes);
	}

	[Fact]
	public void SameTextureIsBoundOnce()
	{
		var r = (JRenderer*)@new(20);
		*(int*)r = -1;
		// Only the texture id is compared, so a second texture with id 7 but another size binds
		// nothing.
		BindTextureIfChanged(r, Texture(1, 1, 1, 1, 7));
		BindTextureIfChanged(r, Texture(2, 2, 2, 2, 7));
		Assert.Equal(1, Gl.Calls.Count(c => c == "glBindTexture"));
		BindTextureIfChanged(r, Texture(1, 1, 1, 1, 8));
		// A new id binds and sets the parameter recorded for that texture.
		Assert.Equal((8u, 9728), (Gl.BoundTexture, Gl.TexParameters[(8u, 10241u)]));
	}

	[Fact]
	public void ScreenScaleWidensTheViewAroundTheCentre()
	{
		// Scale 0.5 makes the 480x320 view twice as large and centred: minX = -(960 - 480) / 2 =
		// -240, maxX = 720, and the projection x scale is 2 / 960.
		ApplyScreenScale((JRenderer*)@new(20), 0.5f);
		Assert.Equal((-240f, -160f, 720f, 480f), (ProjectionMinX, ProjectionMinY, ProjectionMaxX, ProjectionMaxY));
		Assert.Equal(2f / 960, Gl.Matrices[Gl.Projection][0], 6);
	}

	[Theory]
	[InlineData(0, 0f, 0f, 1f)]
	[InlineData(1, 160f, 320f, 0f)]
	[InlineData(2, 320f, 0f, 0f)]
	[InlineData(3, 480f, 320f, -1f)]
	public void ScreenProjectionTurnsWithOrientation(int orientation, float x, float y, float cos)
	{
		var r = (JRenderer*)@new(20);
		((int*)r)[2] = orientation;
		// For each orientation in int 2, the model-view translation and rotation cosine differ: 0
		// gives identity, 1 and 2 quarter turns with cosine 0, and 3 a half turn with cosine -1.
		// The viewport stays 480x320 in every case.
		ResetScreenProjection(r);
		var m = Gl.Matrices[Gl.ModelView];
		Assert.Equal((x, y, cos), (m[12], m[13], (float)System.Math.Round(m[0], 5)));
		Assert.Equal(new[] { 0, 0, 480, 320 }, Gl.Viewport);
	}

	[Fact]
	public void ResourceManagerIsOneAndHandsOutQuadsByName()
	{
		ResourceManagerInstance = null;
		var m = GetResourceManager();
		Assert.True(m == GetResourceManager());
		std.basic_string a = default, b = default;
		StringAssign(&a, (sbyte*)Marshal.StringToHGlobalAnsi("a"));
		StringAssign(&b, (sbyte*)Marshal.StringToHGlobalAnsi("b"));
		// The manager argument is passed as null here; quads are cached by name, so "a" yields the
		// same pointer twice and "b" a different one.
		var q = ResourceManager_GetQuad(null, &a);
		Assert.True(q == ResourceManager_GetQuad(null, &a) && q != ResourceManager_GetQuad(null, &b));
		Assert.Equal(1f, F(q)[11]);
		// The requested rectangle lands in floats 9 to 12 of the returned quad.
		var r = ResourceManager_GetQuadWithRect(null, &a, 1f, 2f, 3f, 4f);
		Assert.Equal((1f, 2f, 3f, 4f), (F(r)[9], F(r)[10], F(r)[11], F(r)[12]));
	}

	[Fact]
	public void FileOpenedThroughTheRuntimeReadsItsBytesAndLength()
	{
		var path = Path.GetTempFileName();
		File.WriteAllBytes(path, new byte[] { 1, 2, 3, 4, 5 });
		FileSystemInstance = null;
		var fs = GetFileHandleInstance();
		Assert.True(fs == GetFileHandleInstance());
		((int*)fs)[0] = fopen(path, "rb");
		((int*)fs)[1] = 5;
		var buf = stackalloc byte[8];
		// Asking for 8 bytes from a 5-byte file returns only the 5 read.
		Assert.Equal(5, ReadFileData(fs, buf, 8));
		Assert.Equal((1, 5, 5), (buf[0], buf[4], GetFileLength(fs)));
		CloseFileHandle(fs);
		// A second close must be harmless; afterwards both the stream word and the length read 0.
		CloseFileHandle(fs);
		Assert.Equal((0, 0), (((int*)fs)[0], GetFileLength(fs)));
		File.Delete(path);
	}

	[Fact]
	public void PointerVectorHelpersCheckOrderAndMoveOverlappingRanges()
	{
		var v = (int*)@new(24);
		var it = (std.JParticlePointerVectorIterator*)@new(8);
		// A begin word (8) after the end word (4) makes iterator creation throw
		// InvalidParameterException.
		v[3] = 8; v[4] = 4;
		Assert.Throws<InvalidParameterException>(() => CreateParticleIterator((std.JParticlePointerVector*)v, it));
		var a = (JQuad**)@new(16);
		var val = (JQuad*)9;
		// Fills two slots with the value and returns the pointer one past the last slot written.
		Assert.True(FillQuadPointers(null, a, 2, &val) == a + 2);
		((int*)a)[2] = 5;
		// Moves the three slots a..a+3 so they end at a+4, copying from the back so the overlap is
		// not clobbered: 9, 9, 5 become slots 1 to 3, and the return value is the new start, a +
		// 1.
		Assert.True(MoveQuadsBackward(a, a + 3, a + 4) == a + 1);
		Assert.Equal(new[] { 9, 9, 9, 5 }, new[] { ((int*)a)[0], ((int*)a)[1], ((int*)a)[2], ((int*)a)[3] });
		var i1 = (std.ResourceNameMap.const_iterator*)@new(8);
		var i2 = (std.ResourceNameMap.const_iterator*)@new(8);
		*(int*)i1 = 1; *(int*)i2 = 2;
		// Iterators whose first words differ are refused with an exception rather than compared.
		Assert.Throws<InvalidParameterException>(() => AreIteratorsEqual(i1, i2));
	}
}
