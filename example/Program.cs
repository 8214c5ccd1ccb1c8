using System;

/// <summary>
/// Lays out a camera on a 480x320 screen over a 2000x1000 world, pans it, and turns a touch on the
/// screen into a physics position.
/// </summary>
internal static unsafe class Program
{
	private static void Main()
	{
		float* camera = (float*)Module1.@new((uint)sizeof(Camera));
		camera[2] = 480f;
		camera[3] = 320f;
		camera[4] = 240f;
		camera[5] = 160f;
		camera[6] = 0f;
		camera[7] = 2000f;
		camera[8] = 0f;
		camera[9] = 1000f;
		camera[10] = 1000f;
		camera[11] = 500f;
		camera[12] = 2f;
		Module1.CameraPan((Camera*)camera, 40f, -20f);
		Console.WriteLine("after a pan of (40, -20) px at zoom 2 the centre is ({0}, {1})", camera[10], camera[11]);
		Module1.CameraPan((Camera*)camera, 4000f, 0f);
		Console.WriteLine("a pan past the left edge stops at x = {0}", camera[10]);
		float x, y;
		Module1.CameraScreenToPhysics((Camera*)camera, 480f, 0f, &x, &y);
		Console.WriteLine("the screen's top right corner is at ({0}, {1}) in physics units", x, y);
		Module1.delete(camera);
	}
}
