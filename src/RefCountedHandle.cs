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
		int num = *(int*)source;
		*(int*)destination = num;
		// A zero handle is copied without touching any count; otherwise the count at offset 4
		// gains one.
		if (num != 0)
		{
			RCObject* ptr = (RCObject*)num;
			*(int*)((byte*)ptr + 4) += 1;
		}
	}
}
