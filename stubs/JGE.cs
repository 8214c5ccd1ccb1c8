using System;

internal unsafe partial class Module1
{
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
		throw new NotImplementedException();
	}

	internal static void ijs(int quad, float x, float y, float width, float height)
	{
		ijs((JQuad*)quad, x, y, width, height);
	}

	internal static void iki(JRenderer* renderer, JQuad* quad, float x, float y, float angle, float xScale, float yScale)
	{
		throw new NotImplementedException();
	}

	internal static void iki(JRenderer* renderer, int quad, float x, float y, float angle, float xScale, float yScale)
	{
		iki(renderer, (JQuad*)quad, x, y, angle, xScale, yScale);
	}

	internal static void ikg(JRenderer* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void ika(JRenderer* renderer, float x, float y, float width, float height)
	{
		throw new NotImplementedException();
	}

	internal static void ikj(JRenderer* renderer, uint texture, float x, float y)
	{
		throw new NotImplementedException();
	}

	internal static void ikj(JRenderer* renderer, int texture, float x, float y)
	{
		ikj(renderer, (uint)texture, x, y);
	}

	internal static void ipr(JTTFont* font, float x, float y, int align, sbyte* text)
	{
		throw new NotImplementedException();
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
