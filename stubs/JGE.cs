using System;
using System.Collections.Generic;

/// <summary>
/// Stands in for the JGE engine the game was built on. The renderer draws nothing: RenderQuad
/// (iki), FillRect (ika), RenderTexture (ikj) and the font's DrawString (ipr) are kept in
/// <see cref="Jge.Draws"/> with the GL colour they were drawn in, and flushes (ikg) are counted.
/// JQuad::SetTextureRect (ijs) does its work on the quad, since the game's quads rest on it.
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

		internal static void Reset()
		{
			Draws = new List<Draw>();
			Flushes = 0;
		}
	}
	internal static void ihk(JParticleEmitter* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void ihp(JParticleEmitter* arg0, int arg1)
	{
		throw new NotImplementedException();
	}

	internal static JParticleSystem* ijc(JParticleSystem* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void ijs(JQuad* quad, float x, float y, float width, float height)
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

	internal static void ijs(int quad, float x, float y, float width, float height)
	{
		ijs((JQuad*)quad, x, y, width, height);
	}

	internal static void iki(JRenderer* renderer, JQuad* quad, float x, float y, float angle, float xScale, float yScale)
	{
		Jge.Draws.Add(new Jge.Draw { Call = "RenderQuad", Renderer = (nint)renderer, Target = (nint)quad, X = x, Y = y, Width = *((float*)quad + 11), Height = *((float*)quad + 12), Angle = angle, XScale = xScale, YScale = yScale, Color = (float[])Gl.Color.Clone() });
	}

	internal static void iki(JRenderer* renderer, int quad, float x, float y, float angle, float xScale, float yScale)
	{
		iki(renderer, (JQuad*)quad, x, y, angle, xScale, yScale);
	}

	internal static void ikg(JRenderer* renderer)
	{
		Jge.Flushes++;
	}

	internal static void ika(JRenderer* renderer, float x, float y, float width, float height)
	{
		Jge.Draws.Add(new Jge.Draw { Call = "FillRect", Renderer = (nint)renderer, X = x, Y = y, Width = width, Height = height, Color = (float[])Gl.Color.Clone() });
	}

	internal static void ikj(JRenderer* renderer, uint texture, float x, float y)
	{
		Jge.Draws.Add(new Jge.Draw { Call = "RenderTexture", Renderer = (nint)renderer, Target = (nint)texture, X = x, Y = y, Color = (float[])Gl.Color.Clone() });
	}

	internal static void ikj(JRenderer* renderer, int texture, float x, float y)
	{
		ikj(renderer, (uint)texture, x, y);
	}

	internal static void ipr(JTTFont* font, float x, float y, int align, sbyte* text)
	{
		Jge.Draws.Add(new Jge.Draw { Call = "DrawString", Renderer = (nint)font, X = x, Y = y, Align = align, Text = new string(text), Color = (float[])Gl.Color.Clone() });
	}

	internal static JResourceManager* ikm(JResourceManager* arg0)
	{
		throw new NotImplementedException();
	}

	internal static JQuad* ikx(JResourceManager* manager, std.BufferHandle* name)
	{
		throw new NotImplementedException();
	}

	internal static JQuad* iky(JResourceManager* manager, std.BufferHandle* textureName, float x, float y, float width, float height)
	{
		throw new NotImplementedException();
	}
}
