using System;

internal unsafe partial class Module1
{
	internal static JFileSystem* drn;

	internal static JRenderer* drv;

	internal static JRenderer* duc;

	internal static JParticleSystem* dtq;

	internal static JResourceManager* duw;

	internal static float dty;

	internal static float dtz;

	internal static float dts;

	internal static float dtu;

	internal static float dtv = 480f;

	internal static float dud = 320f;

	internal static JTTFont* cwv;
}
