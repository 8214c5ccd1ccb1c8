/*
 * Copies a 4-byte handle into a destination, and when it is non-zero adds one to the count stored
 * 4 bytes into the referenced object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 4)]
[DebugInfoInPDB]
internal struct RefCountedHandle
{
	[SpecialName]
	public unsafe static void CopyAndRetain(RefCountedHandle* destination, RefCountedHandle* source)
	{
		int handle = *(int*)source;
		*(int*)destination = handle;
		if (handle != 0)
		{
			RCObject* rcObject = (RCObject*)handle;
			*(int*)((byte*)rcObject + 4) += 1;
		}
	}
}
