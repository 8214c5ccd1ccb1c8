/*
 * Holds the engine's shared static state: pointers to the file system, two renderers, particle
 * system, resource manager and font, plus projection bounds and a 480 by 320 screen size.
 */
using System;

internal unsafe partial class Module1
{
	internal static JFileSystem* FileSystemInstance;

	internal static JRenderer* ParticleRenderer;

	internal static JRenderer* RendererInstance;

	internal static JParticleSystem* ParticleSystemInstance;

	internal static JResourceManager* ResourceManagerInstance;

	/// <summary>
	/// The four projection bounds have no initialiser, so they read as zero until something assigns
	/// them.
	/// </summary>
	internal static float ProjectionMinX;

	internal static float ProjectionMinY;

	internal static float ProjectionMaxX;

	internal static float ProjectionMaxY;

	internal static float ScreenWidth = 480f;

	internal static float ScreenHeight = 320f;

	internal static JTTFont* TrueTypeFont;
}
