/*
 * Gives a 28-byte string struct copy and destroy hooks that forward straight to Module1's
 * StringCopyConstruct and StringDestruct, which do all the actual work on the pointed-to storage.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 28)]
[UnsafeValueType]
[DebugInfoInPDB]
internal struct basic_string
{
	[SpecialName]
	public unsafe static void CopyFrom(basic_string* destination, basic_string* source)
	{
		Module1.StringCopyConstruct(destination, source);
	}

	[SpecialName]
	public unsafe static void Destroy(basic_string* handle)
	{
		Module1.StringDestruct(handle);
	}
}
