using System;
using System.Collections.Generic;

/// <summary>
/// Stands in for the JGE engine the game was built on. The renderer draws nothing: RenderQuad
/// (JRenderer_RenderQuad), FillRect (JRenderer_FillRect), RenderTexture (JRenderer_RenderTexture) and the font's DrawString (JTTFont_DrawString) are kept in
/// <see cref="Jge.Draws"/> with the colour they were drawn in (a quad's own colour, else the GL
/// colour), and flushes (JRenderer_Flush) are counted. JQuad::SetTextureRect (JQuad_SetTextureRect) and
/// JParticleEmitter::EmitParticles (JParticleEmitter_EmitParticles) do their work on the layouts the game reads. The particle
/// system (JParticleSystem_Construct) is a zeroed block. The resource manager (JResourceManager_Construct, JResourceManager_GetQuad, JResourceManager_RetrieveQuad) loads no files: it hands
/// out quads over blank textures, one per name it is given.
/// </summary>
internal unsafe partial class Module1
{
	internal static class Jge
	{
		/// <summary>One draw the renderer received.</summary>
		internal sealed class Draw
		{
			/// <summary>"RenderQuad", "FillRect", "RenderTexture" or "DrawString".</summary>
			internal string Call;
			/// <summary>The renderer, or the font for DrawString.</summary>
			internal nint Renderer;
			/// <summary>The quad or texture drawn.</summary>
			internal nint Target;
			/// <summary>For RenderQuad, Width and Height are the quad's at the time of the draw.</summary>
			internal float X, Y, Width, Height, Angle, XScale, YScale;
			internal int Align;
			internal string Text;
			internal float[] Color;
		}

		internal static List<Draw> Draws = new List<Draw>();
		internal static int Flushes;

		/// <summary>The quads the resource manager stand-in handed out, by manager and name.</summary>
		internal static Dictionary<(nint, string), nint> Quads = new Dictionary<(nint, string), nint>();

		internal static int TextureIds;

		internal static void Reset()
		{
			Draws = new List<Draw>();
			Flushes = 0;
		}

		/// <summary>A 1x1 texture with no pixels, standing in for an image no file backs.</summary>
		internal static JTexture* BlankTexture()
		{
			int* texture = (int*)@new(20u);
			texture[0] = texture[1] = texture[2] = texture[3] = 1;
			texture[4] = ++TextureIds;
			return (JTexture*)texture;
		}
	}
	internal static void JParticleEmitter_Destruct(JParticleEmitter* emitter)
	{
		// ~JParticleEmitter: frees the particles JParticleEmitter_EmitParticles emitted and the vector that held them.
		int* particles = (int*)((byte*)emitter + 1116);
		for (int* p = (int*)particles[3]; p < (int*)particles[4]; p++)
		{
			delete(*p);
		}
		delete(particles[3]);
		particles[3] = particles[4] = particles[5] = 0;
	}

	internal static void JParticleEmitter_EmitParticles(JParticleEmitter* emitter, int count)
	{
		// JParticleEmitter::EmitParticles: each particle takes the emitter's quad, its effect's
		// position (emitter +0 is the effect) and a restarted copy of the emitter's ten curves, is
		// pushed onto the vector<JParticle*> at +1116 and counted in int 274. An emit that finds the
		// count at 0 starts from an empty vector. Particles draw through the renderer singleton (ParticleRenderer).
		if (*((int*)emitter + 274) == 0)
		{
			JParticleEmitter_Destruct(emitter);
		}
		ParticleRenderer = GetRenderer();
		int* particles = (int*)((byte*)emitter + 1116);
		JParticleEffect* effect = *(JParticleEffect**)emitter;
		for (int i = 0; i < count; i++)
		{
			JParticle* particle = (JParticle*)@new(960u);
			*((int*)particle + 3) = *((int*)emitter + 1);
			if (effect != null)
			{
				*((float*)particle + 1) = *((float*)effect + 2);
				*((float*)particle + 2) = *((float*)effect + 3);
			}
			*((float*)particle + 8) = 1f;
			for (int k = 0; k < 10; k++)
			{
				JParticleData* data = (JParticleData*)((byte*)particle + 40 + 92 * k);
				Buffer.MemoryCopy((byte*)emitter + 108 + 92 * k, data, 92, 92);
				ResetParticleCurve(data);
			}
			if (particles[4] == particles[5])
			{
				int used = particles[4] - particles[3], capacity = used == 0 ? 16 : used * 2;
				byte* block = (byte*)@new((uint)capacity);
				if (used > 0)
				{
					memmove_s(block, (uint)capacity, (void*)particles[3], (uint)used);
				}
				delete(particles[3]);
				particles[3] = (int)block;
				particles[4] = (int)block + used;
				particles[5] = (int)block + capacity;
			}
			*(int*)particles[4] = (int)particle;
			particles[4] += 4;
			*((int*)emitter + 274) += 1;
		}
	}

	internal static JParticleSystem* JParticleSystem_Construct(JParticleSystem* system)
	{
		return system;
	}

	internal static void JQuad_SetTextureRect(JQuad* quad, float x, float y, float width, float height)
	{
		// JQuad: +0 texture, floats 1-4 texture coordinates, 9-12 x, y, width, height.
		// JTexture: ints 2 and 3 are the stored (padded) width and height.
		JTexture* texture = *(JTexture**)quad;
		*((float*)quad + 9) = x;
		*((float*)quad + 10) = y;
		*((float*)quad + 11) = width;
		*((float*)quad + 12) = height;
		*((float*)quad + 1) = x / *((int*)texture + 2);
		*((float*)quad + 2) = y / *((int*)texture + 3);
		*((float*)quad + 3) = (x + width) / *((int*)texture + 2);
		*((float*)quad + 4) = (y + height) / *((int*)texture + 3);
	}

	internal static void JQuad_SetTextureRect(int quad, float x, float y, float width, float height)
	{
		JQuad_SetTextureRect((JQuad*)quad, x, y, width, height);
	}

	internal static void JRenderer_RenderQuad(JRenderer* renderer, JQuad* quad, float x, float y, float angle, float xScale, float yScale)
	{
		Jge.Draws.Add(new Jge.Draw { Call = "RenderQuad", Renderer = (nint)renderer, Target = (nint)quad, X = x, Y = y, Width = *((float*)quad + 11), Height = *((float*)quad + 12), Angle = angle, XScale = xScale, YScale = yScale, Color = new[] { *((float*)quad + 5), *((float*)quad + 6), *((float*)quad + 7), *((float*)quad + 8) } });
	}

	internal static void JRenderer_RenderQuad(JRenderer* renderer, int quad, float x, float y, float angle, float xScale, float yScale)
	{
		JRenderer_RenderQuad(renderer, (JQuad*)quad, x, y, angle, xScale, yScale);
	}

	internal static void JRenderer_Flush(JRenderer* renderer)
	{
		Jge.Flushes++;
	}

	internal static void JRenderer_FillRect(JRenderer* renderer, float x, float y, float width, float height)
	{
		Jge.Draws.Add(new Jge.Draw { Call = "FillRect", Renderer = (nint)renderer, X = x, Y = y, Width = width, Height = height, Color = (float[])Gl.Color.Clone() });
	}

	internal static void JRenderer_RenderTexture(JRenderer* renderer, uint texture, float x, float y)
	{
		Jge.Draws.Add(new Jge.Draw { Call = "RenderTexture", Renderer = (nint)renderer, Target = (nint)texture, X = x, Y = y, Color = (float[])Gl.Color.Clone() });
	}

	internal static void JRenderer_RenderTexture(JRenderer* renderer, int texture, float x, float y)
	{
		JRenderer_RenderTexture(renderer, (uint)texture, x, y);
	}

	internal static void JTTFont_DrawString(JTTFont* font, float x, float y, int align, sbyte* text)
	{
		Jge.Draws.Add(new Jge.Draw { Call = "DrawString", Renderer = (nint)font, X = x, Y = y, Align = align, Text = new string(text), Color = (float[])Gl.Color.Clone() });
	}

	internal static JResourceManager* JResourceManager_Construct(JResourceManager* manager)
	{
		foreach (var key in new List<(nint, string)>(Jge.Quads.Keys))
		{
			if (key.Item1 == (nint)manager)
			{
				Jge.Quads.Remove(key);
			}
		}
		return manager;
	}

	internal static JQuad* JResourceManager_GetQuad(JResourceManager* manager, std.basic_string* name)
	{
		// A name the manager has not seen gets a quad over the whole of a blank texture.
		var key = ((nint)manager, new string(StringCStr(name)));
		if (!Jge.Quads.TryGetValue(key, out nint quad))
		{
			quad = (nint)InitQuad((JQuad*)@new(72u), Jge.BlankTexture());
			Jge.Quads[key] = quad;
		}
		return (JQuad*)quad;
	}

	internal static JQuad* JResourceManager_RetrieveQuad(JResourceManager* manager, std.basic_string* textureName, float x, float y, float width, float height)
	{
		// One quad per texture name and rectangle; the texture is a blank one.
		var key = ((nint)manager, $"{new string(StringCStr(textureName))}|{x}|{y}|{width}|{height}");
		if (!Jge.Quads.TryGetValue(key, out nint quad))
		{
			quad = (nint)InitQuadRegion((JQuad*)@new(72u), Jge.BlankTexture(), x, y, width, height);
			Jge.Quads[key] = quad;
		}
		return (JQuad*)quad;
	}
}
