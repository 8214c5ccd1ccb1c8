/*
 * Declares TimerRecord as a native-layout struct, and its CopyValue hook leaves the destination
 * unchanged.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct TimerRecord
{
	[SpecialName]
	public unsafe static void CopyValue(TimerRecord* destination, TimerRecord* source)
	{
	}
}
