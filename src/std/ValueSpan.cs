/*
 * Declares ValueSpan as a native-layout struct, and its CopyValue hook leaves the destination
 * unchanged.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct ValueSpan
{
	[SpecialName]
	public unsafe static void CopyValue(ValueSpan* destination, ValueSpan* source)
	{
	}
}
