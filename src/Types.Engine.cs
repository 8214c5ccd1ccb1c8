using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>+0 FILE* of the C runtime, +4 length.</summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct JFileSystem
{
}

/// <summary>+4/+8 position, +12 JQuad*, +32 size; ten 92-byte JParticleData curves from +40 (speed, size, rotation, alpha, red, green, blue, radial and tangential acceleration, gravity).</summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 960)]
internal unsafe struct JParticle
{
}

/// <summary>Curve: float 0 value, 1 segment target, 2 slope, 3 time left, int 4 key count, int 5 next key, floats 6-13 key times, 14-21 key values, 22 time scale.</summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 92)]
internal unsafe struct JParticleData
{
}

/// <summary>+0 JParticleSystem*, +4 JResourceManager*, +8/+12 position, byte +16 running, +20 emitter count, +24 JParticleEmitter*[5], byte +44.</summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal unsafe struct JParticleEffect
{
}

/// <summary>+4 JQuad*, +16 quantity curve (JParticleData), ten JParticleData from +108, int 269 repeat times, float 272 emit timer, int 273 repeats left, int 274 live particles, byte +1085 active, byte +1112 enabled, vector&lt;JParticle*&gt; at +1116 (the particles JParticleEmitter_EmitParticles emits); +0 is its JParticleEffect.</summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1140)]
internal unsafe struct JParticleEmitter
{
}

/// <summary>Held by the ParticleSystemInstance singleton.</summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal unsafe struct JParticleSystem
{
}

/// <summary>+0 JTexture*, floats 1-4 texture coordinates, 5-8 colour (RenderParticle: red 5, blue 6, green 7, alpha 8), 9-12 x, y, width, height, 13-14 hot spot, 16-17 base hot spot, bytes 60/61 flips.</summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal unsafe struct JQuad
{
}

/// <summary>int 0 bound texture id (-1 none), byte 4 linear filtering, int 2 orientation, floats 3/4 offsets.</summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal unsafe struct JRenderer
{
}

/// <summary>The stand-in keeps the quads it handed out by name (see stubs/JGE.cs).</summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 420)]
internal unsafe struct JResourceManager
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct JSprite
{
}

/// <summary>int 0 width, int 1 height, ints 2/3 stored (padded) width and height, int 4 GL texture id.</summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal unsafe struct JTexture
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct JTTFont
{
}
