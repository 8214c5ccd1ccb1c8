/*
 * Records GL ES 1.x state instead of drawing: each call logs its name in Gl.Calls and sets Gl's
 * fields, and matrix calls multiply into the matrix Gl.MatrixMode selects.
 */
using System.Collections.Generic;

/// <summary>
/// Stands in for the OpenGL ES 1.x renderer. Nothing is drawn: each call keeps the state it sets in
/// <see cref="Gl"/> (matrix mode and the three matrices, enabled capabilities and client states,
/// viewport, scissor, bound texture and its parameters, colour, clear colour, blend function,
/// hints, shade model) and its name in <see cref="Gl.Calls"/>, so a caller can see what was set.
/// </summary>
internal unsafe partial class Module1
{
	internal static class Gl
	{
		internal const uint ModelView = 5888u, Projection = 5889u, Texture = 5890u;

		internal static uint MatrixMode;
		internal static Dictionary<uint, float[]> Matrices;
		internal static HashSet<uint> Enabled, ClientStates;
		internal static int[] Viewport, Scissor;
		internal static uint BoundTexture;
		/// <summary>Texture parameters by (texture, parameter name).</summary>
		internal static Dictionary<(uint, uint), int> TexParameters;
		internal static float[] Color, ClearColor;
		internal static uint BlendSrc, BlendDst, ShadeModel;
		internal static Dictionary<uint, uint> Hints;
		internal static List<string> Calls;

		static Gl()
		{
			Reset();
		}

		/// <summary>Back to the state of a fresh GL context.</summary>
		internal static void Reset()
		{
			MatrixMode = ModelView;
			Matrices = new Dictionary<uint, float[]> { [ModelView] = Identity(), [Projection] = Identity(), [Texture] = Identity() };
			Enabled = new HashSet<uint> { 3024u };
			ClientStates = new HashSet<uint>();
			Viewport = new int[4];
			Scissor = new int[4];
			BoundTexture = 0;
			TexParameters = new Dictionary<(uint, uint), int>();
			Color = new float[] { 1f, 1f, 1f, 1f };
			ClearColor = new float[4];
			BlendSrc = 1u;
			BlendDst = 0u;
			ShadeModel = 7425u;
			Hints = new Dictionary<uint, uint>();
			Calls = new List<string>();
		}

		/// <summary>The matrix the current matrix mode selects (column-major, as GL keeps it).</summary>
		internal static float[] Current => Matrices[MatrixMode];

		internal static float[] Identity()
		{
			return new float[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };
		}

		/// <summary>Current = Current x m, as every GL matrix call does.</summary>
		internal static void Multiply(float[] m)
		{
			float[] c = Current, r = new float[16];
			for (int col = 0; col < 4; col++)
			{
				for (int row = 0; row < 4; row++)
				{
					float s = 0f;
					for (int k = 0; k < 4; k++)
					{
						s += c[k * 4 + row] * m[col * 4 + k];
					}
					r[col * 4 + row] = s;
				}
			}
			Matrices[MatrixMode] = r;
		}
	}

	internal static void glViewport(int x, int y, int width, int height)
	{
		Gl.Calls.Add("glViewport");
		Gl.Viewport = new int[] { x, y, width, height };
	}

	internal static void glScissor(int x, int y, int width, int height)
	{
		Gl.Calls.Add("glScissor");
		Gl.Scissor = new int[] { x, y, width, height };
	}

	/// <summary>
	/// Any mode is kept here, where GL rejects an unknown one with GL_INVALID_ENUM; a later
	/// Gl.Current then throws KeyNotFoundException unless glLoadIdentity added it.
	/// </summary>
	internal static void glMatrixMode(uint mode)
	{
		Gl.Calls.Add("glMatrixMode");
		Gl.MatrixMode = mode;
	}

	internal static void glLoadIdentity()
	{
		Gl.Calls.Add("glLoadIdentity");
		Gl.Matrices[Gl.MatrixMode] = Gl.Identity();
	}

	internal static void glHint(uint target, uint mode)
	{
		Gl.Calls.Add("glHint");
		Gl.Hints[target] = mode;
	}

	internal static void glShadeModel(uint mode)
	{
		Gl.Calls.Add("glShadeModel");
		Gl.ShadeModel = mode;
	}

	internal static void glEnable(uint cap)
	{
		Gl.Calls.Add("glEnable");
		Gl.Enabled.Add(cap);
	}

	internal static void glDisable(uint cap)
	{
		Gl.Calls.Add("glDisable");
		Gl.Enabled.Remove(cap);
	}

	internal static void glClearColor(float red, float green, float blue, float alpha)
	{
		Gl.Calls.Add("glClearColor");
		Gl.ClearColor = new float[] { red, green, blue, alpha };
	}

	internal static void glEnableClientState(uint array)
	{
		Gl.Calls.Add("glEnableClientState");
		Gl.ClientStates.Add(array);
	}

	internal static void glDisableClientState(uint array)
	{
		Gl.Calls.Add("glDisableClientState");
		Gl.ClientStates.Remove(array);
	}

	internal static void glBlendFunc(uint sfactor, uint dfactor)
	{
		Gl.Calls.Add("glBlendFunc");
		Gl.BlendSrc = sfactor;
		Gl.BlendDst = dfactor;
	}

	/// <summary>
	/// Nothing is checked: where GL gives GL_INVALID_VALUE and keeps the matrix (left equal to
	/// right, bottom to top, a non-positive zNear or zFar, zNear equal to zFar), this stub still
	/// multiplies, leaving infinities or NaN.
	/// </summary>
	internal static void glFrustumf(float left, float right, float bottom, float top, float zNear, float zFar)
	{
		Gl.Calls.Add("glFrustumf");
		float[] m = new float[16];
		m[0] = 2f * zNear / (right - left);
		m[5] = 2f * zNear / (top - bottom);
		m[8] = (right + left) / (right - left);
		m[9] = (top + bottom) / (top - bottom);
		m[10] = -(zFar + zNear) / (zFar - zNear);
		m[11] = -1f;
		m[14] = -2f * zFar * zNear / (zFar - zNear);
		Gl.Multiply(m);
	}

	internal static void glOrthof(float left, float right, float bottom, float top, float zNear, float zFar)
	{
		Gl.Calls.Add("glOrthof");
		float[] m = Gl.Identity();
		m[0] = 2f / (right - left);
		m[5] = 2f / (top - bottom);
		m[10] = -2f / (zFar - zNear);
		m[12] = -(right + left) / (right - left);
		m[13] = -(top + bottom) / (top - bottom);
		m[14] = -(zFar + zNear) / (zFar - zNear);
		Gl.Multiply(m);
	}

	internal static void glTranslatef(float x, float y, float z)
	{
		Gl.Calls.Add("glTranslatef");
		float[] m = Gl.Identity();
		m[12] = x;
		m[13] = y;
		m[14] = z;
		Gl.Multiply(m);
	}

	internal static void glRotatef(float angle, float x, float y, float z)
	{
		Gl.Calls.Add("glRotatef");
		double len = System.Math.Sqrt(x * x + y * y + z * z), a = angle * System.Math.PI / 180.0;
		float c = (float)System.Math.Cos(a), s = (float)System.Math.Sin(a), t = 1f - c;
		x = (float)(x / len);
		y = (float)(y / len);
		z = (float)(z / len);
		Gl.Multiply(new float[]
		{
			x * x * t + c, y * x * t + z * s, x * z * t - y * s, 0f,
			x * y * t - z * s, y * y * t + c, y * z * t + x * s, 0f,
			x * z * t + y * s, y * z * t - x * s, z * z * t + c, 0f,
			0f, 0f, 0f, 1f,
		});
	}

	internal static void glBindTexture(uint target, uint texture)
	{
		Gl.Calls.Add("glBindTexture");
		Gl.BoundTexture = texture;
	}

	internal static void glTexParameteri(uint target, uint pname, int param)
	{
		Gl.Calls.Add("glTexParameteri");
		Gl.TexParameters[(Gl.BoundTexture, pname)] = param;
	}

	internal static void glColor4f(float red, float green, float blue, float alpha)
	{
		Gl.Calls.Add("glColor4f");
		Gl.Color = new float[] { red, green, blue, alpha };
	}
}
