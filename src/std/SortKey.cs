/*
 * Declares SortKey as a native-layout struct, and its CopyValue hook leaves the destination
 * unchanged.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct SortKey
{
	[SpecialName]
	public unsafe static void CopyValue(SortKey* destination, SortKey* source)
	{
	}
}
