/*
 * Declares RecordSlot as a native-layout struct, and its CopyValue hook leaves the destination
 * unchanged.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct RecordSlot
{
	[SpecialName]
	public unsafe static void CopyValue(RecordSlot* destination, RecordSlot* source)
	{
	}
}
