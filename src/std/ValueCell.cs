/*
 * Declares ValueCell as a native-layout struct, and its CopyValue hook leaves the destination
 * unchanged.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct ValueCell
{
	[SpecialName]
	public unsafe static void CopyValue(ValueCell* destination, ValueCell* source)
	{
	}
}
