/*
 * Declares native C++ class types for managed code, each marked NativeCppClass with sequential
 * layout and a fixed byte size but no fields. Values of these types can therefore be held only by
 * pointer or as raw bytes; no member is readable through them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlAttribute
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlComment
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlDeclaration
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlDocument
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlElement
{
}

/// <summary>
/// At 44 bytes this is wider than the 4-byte types around it, so any code that steps through these
/// objects must use that exact size.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal unsafe struct TiXmlNode
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlText
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlUnknown
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlVisitor
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct HWND__
{
}

/// <summary>
/// 20 bytes with no fields; its size is all the declaration fixes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal unsafe struct SWButton
{
}
