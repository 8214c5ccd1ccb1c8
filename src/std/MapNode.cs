/*
 * Declares MapNode as a native-layout struct, and its CopyValue hook leaves the destination
 * unchanged.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct MapNode
{
	[SpecialName]
	public unsafe static void CopyValue(MapNode* destination, MapNode* source)
	{
	}
}
