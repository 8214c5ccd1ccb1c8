/*
 * Checks tree-map iterators, tree erase, pointer vectors, string vectors and handle vectors over
 * layouts built by hand. Each node holds its left, parent and right pointers at +0, +4 and +8 and
 * its key at +12. A head node closes the tree, and a byte at the offset nil marks it as the head.
 * The map types differ in that offset (21, 45 or 69), so one builder serves all of them. An
 * iterator is two ints: the map's first word, then the current node.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ContainerTests
{
	static void L(byte* node, byte* left, byte* parent, byte* right)
	{
		*(byte**)node = left;
		*(byte**)(node + 4) = parent;
		*(byte**)(node + 8) = right;
	}

	// Keys 1..5 at +12: root 2 (left 1, right 4 (left 3, right 5)); n[0] is the head.
	static byte* Map(int nil, byte*[] n)
	{
		// Node 0 is the head, and nodes 1..5 carry keys 1..5.
		for (int i = 0; i < 6; i++)
		{
			// Each node is nil + 2 bytes, so the head-marker byte at nil fits inside it.
			n[i] = (byte*)Module1.@new((uint)nil + 2);
			*(int*)(n[i] + 12) = i;
		}
		// Only the head is marked, and the walks treat it as the end.
		n[0][nil] = 1;
		// The head's left points to the leftmost node (1), its parent to the root (2), and its
		// right to the rightmost node (5). Every missing child points back to the head.
		L(n[0], n[1], n[2], n[5]);
		L(n[2], n[1], n[0], n[4]);
		L(n[1], n[0], n[2], n[0]);
		L(n[4], n[3], n[2], n[5]);
		L(n[3], n[0], n[4], n[0]);
		L(n[5], n[0], n[4], n[0]);
		// The map's first word points to a small block, and iterators copy that word. The head
		// pointer is at +24.
		var map = (byte*)Module1.@new(32);
		*(int*)map = (int)Module1.@new(4);
		*(byte**)(map + 24) = n[0];
		return map;
	}

	static void Inc(string m, void* it)
	{
		switch (m)
		{
			case "PhysicalObjectMap": Module1.PreIncrementPhysicalObjectIterator((std.PhysicalObjectMap.const_iterator*)it); break;
			case "CharacterTree": Module1.PreIncrementCharacterIterator((std.CharacterTree.const_iterator*)it); break;
			case "BrickTree": Module1.PreIncrementBrickIterator((std.BrickTree.const_iterator*)it); break;
			case "CharacterMap": Module1.CharacterMapIterator_PreIncrement((std.CharacterMap.const_iterator*)it); break;
			case "CharacterMapPostfix": Module1.CharacterMapIterator_PostIncrement((std.CharacterMap.const_iterator*)it); break;
			case "StringIntMap": Module1.StringIntMapIterator_PreIncrement((std.StringIntMap.const_iterator*)it); break;
			case "StringStringMap": Module1.StringStringMapIterator_PreIncrement((std.StringStringMap.const_iterator*)it); break;
			// Any other name, including "ResourceNameMap", goes to IncrementIterator.
			default: Module1.IncrementIterator((std.ResourceNameMap.const_iterator*)it); break;
		}
	}

	/// <summary>
	/// Only three of the map types have a decrement helper here. The others return false, which
	/// skips the backward walk.
	/// </summary>
	static bool Dec(string m, void* it)
	{
		switch (m)
		{
			case "StringIntMap": Module1.StringIntMapIterator_PreDecrement((std.StringIntMap.const_iterator*)it); return true;
			case "StringStringMap": Module1.StringStringMapIterator_PreDecrement((std.StringStringMap.const_iterator*)it); return true;
			case "ResourceNameMap": Module1.DecrementIterator((std.ResourceNameMap.const_iterator*)it); return true;
			default: return false;
		}
	}

	[Theory]
	[InlineData("PhysicalObjectMap", 21)]
	[InlineData("CharacterTree", 21)]
	[InlineData("BrickTree", 21)]
	[InlineData("CharacterMap", 21)]
	[InlineData("CharacterMapPostfix", 21)]
	[InlineData("StringIntMap", 45)]
	[InlineData("StringStringMap", 69)]
	[InlineData("ResourceNameMap", 45)]
	public void MapIsWalkedInOrderBothWays(string m, int nil)
	{
		var n = new byte*[6];
		var map = Map(nil, n);
		if (m == "CharacterMap") Assert.Equal((int)n[2], *(int*)Module1.CharacterMap_Root((std.CharacterMap*)map));
		if (m == "PhysicalObjectMap") Assert.Equal((int)n[2], *(int*)Module1.PhysicalObjectMap_Root((std.PhysicalObjectMap*)map));
		// The iterator starts at node 1, the smallest key.
		var it = (int*)Module1.@new(8);
		it[0] = *(int*)map;
		it[1] = (int)n[1];
		var keys = new List<int>();
		// The cap of 6 steps ends the loop even if the walk never reaches the head.
		for (int i = 0; i < 6 && it[1] != (int)n[0]; i++, Inc(m, it))
			keys.Add(*(int*)(it[1] + 12));
		Assert.Equal(new[] { 1, 2, 3, 4, 5 }, keys);
		// Incrementing the head throws, and so does decrementing the first node. After the failed
		// decrement the iterator is still on node 1.
		Assert.Throws<Module1.InvalidParameterException>(() => Inc(m, it));
		if (Dec(m, it))
		{
			keys.Clear();
			for (int i = 0; i < 6 && it[1] != (int)n[1]; i++, Dec(m, it))
				keys.Add(*(int*)(it[1] + 12));
			Assert.Equal(new[] { 5, 4, 3, 2 }, keys);
			Assert.Throws<Module1.InvalidParameterException>(() => Dec(m, it));
			Assert.Equal((int)n[1], it[1]);
		}
		// An iterator whose first word is 0 is refused even when it points at a real node.
		it[0] = 0;
		it[1] = (int)n[3];
		Assert.Throws<Module1.InvalidParameterException>(() => Inc(m, it));
	}

	[Fact]
	public void MapWithStringsIsErased()
	{
		var n = new byte*[6];
		var map = Map(45, n);
		// Clears the int key that Map wrote, then builds a string in the key's place.
		for (int i = 1; i < 6; i++)
		{
			*(int*)(n[i] + 12) = 0;
			Str(n[i] + 12, "key" + i);
		}
		// Neither the call on the head nor the call on node 4's subtree (keys 3..5) frees node 2:
		// its string still reads "key2".
		Module1.DestroyTree((std.ResourceNameMap*)map, (std.ResourceNameMapNodeBase._Node*)n[0]);
		Module1.DestroyTree((std.ResourceNameMap*)map, (std.ResourceNameMapNodeBase._Node*)n[4]);
		*(byte**)(n[2] + 8) = n[0];
		Assert.Equal("key2", new string(Module1.StringCStr((std.basic_string*)(n[2] + 12))));
		Module1.DestroyTree((std.ResourceNameMap*)map, (std.ResourceNameMapNodeBase._Node*)n[2]);
	}

	/// <summary>
	/// The header is 24 bytes, with the start, last and end pointers at ints 3, 4 and 5. An empty
	/// call allocates only the header.
	/// </summary>
	static std.BulletPointerVector* Vec(params int[] items)
	{
		var v = (int*)Module1.@new(24);
		if (items.Length == 0) return (std.BulletPointerVector*)v;
		var buf = (int*)Module1.@new((uint)items.Length * 4);
		for (int i = 0; i < items.Length; i++) buf[i] = items[i];
		v[3] = (int)buf;
		v[4] = v[5] = (int)(buf + items.Length);
		return (std.BulletPointerVector*)v;
	}

	/// <summary>
	/// Reads the elements from start to last, at 4 bytes per pointer.
	/// </summary>
	static int[] Items(std.BulletPointerVector* v)
	{
		var p = (int*)v;
		var r = new int[(p[4] - p[3]) / 4];
		for (int i = 0; i < r.Length; i++) r[i] = ((int*)p[3])[i];
		return r;
	}

	[Fact]
	public void VectorIsFilledAndCopied()
	{
		var v = Vec();
		Module1.BulletVector_Assign(v, Vec(7, 8, 9));
		Assert.Equal(new[] { 7, 8, 9 }, Items(v));
		var first = ((int*)v)[3];
		// The first assign sizes the buffer exactly: 3 pointers = 12 bytes.
		Assert.Equal(first + 12, ((int*)v)[5]);
		Module1.BulletVector_Assign(v, Vec(4, 5));
		Assert.Equal(new[] { 4, 5 }, Items(v));
		Module1.BulletVector_Assign(v, Vec(1, 2, 3));
		Assert.Equal(new[] { 1, 2, 3 }, Items(v));
		Module1.BulletVector_Assign(v, Vec());
		Assert.Empty(Items(v));
		// Shrinking, regrowing and emptying all reuse the first buffer, because each size fits its
		// capacity.
		Assert.Equal(first, ((int*)v)[3]);
		// 0x40000000 pointers × 4 bytes is 2^32, and this count raises LengthErrorException.
		Assert.Throws<Module1.LengthErrorException>(() => Module1.BulletVector_Allocate(v, 0x40000000));
		Module1.FreeVectorBuffer((std.jw*)Vec(7, 8, 9));
	}

	static void Str(byte* s, string v) => Module1.StringAssign((std.basic_string*)s, (sbyte*)Marshal.StringToHGlobalAnsi(v));

	/// <summary>
	/// Strings in these vectors are 28 bytes each.
	/// </summary>
	static string[] Strings(std.StringVector* v)
	{
		var r = new string[(v->_Mylast - v->_Myfirst) / 28];
		for (int i = 0; i < r.Length; i++) r[i] = new string(Module1.StringCStr((std.basic_string*)(v->_Myfirst + i * 28)));
		return r;
	}

	/// <summary>
	/// The menu block is 152 bytes, with the name list at +100, the current name at +124, and ints
	/// at +88 and +92 that shape the window of visible names.
	/// </summary>
	[Fact]
	public void StringVectorIsRefilledAndCompared()
	{
		var menu = (byte*)Module1.@new(152);
		var names = (std.StringVector*)(menu + 100);
		var name = (byte*)Module1.@new(28);
		for (int i = 0; i < 6; i++)
		{
			Str(name, "n" + i);
			Module1.StringVector_PushBack(names, (std.basic_string*)name);
		}
		Str(menu + 124, "n3");
		*(int*)(menu + 88) = 1;
		*(int*)(menu + 92) = 5;
		var list = (std.StringVector*)Module1.@new(24);
		Module1.StringVector_PushBack(list, (std.basic_string*)(menu + 124));
		int highlight;
		// The call refills the list (its old entry "n3" is gone) and sets highlight to the
		// position of the current name within the window.
		Module1.GameStateMenuMain_GetVisiblePlaygrounds((GameStateMenuMain*)menu, list, &highlight);
		Assert.Equal(new[] { "n1", "n2", "n3", "n4" }, Strings(list));
		Assert.Equal(2, highlight);
		*(int*)(menu + 88) = 4;
		Module1.GameStateMenuMain_GetVisiblePlaygrounds((GameStateMenuMain*)menu, list, &highlight);
		Assert.Equal(new[] { "n4", "n5" }, Strings(list));
		Assert.Equal(-1, highlight);
		var copy = (std.StringVector*)Module1.@new(24);
		for (int i = 0; i < 2; i++) Module1.StringVector_PushBack(copy, (std.basic_string*)(menu + 124));
		// CopyStrings copies over strings that already exist at the destination.
		Module1.CopyStrings((std.basic_string*)list->_Myfirst, (std.basic_string*)list->_Mylast, (std.basic_string*)copy->_Myfirst);
		Assert.Equal(new[] { "n4", "n5" }, Strings(copy));
		// "n4" sorts before "n5", but not the other way round.
		Assert.True(Module1.StringLess_Compare(null, (std.basic_string*)copy->_Myfirst, (std.basic_string*)(copy->_Myfirst + 28)));
		Assert.False(Module1.StringLess_Compare(null, (std.basic_string*)(copy->_Myfirst + 28), (std.basic_string*)copy->_Myfirst));
	}

	/// <summary>
	/// Each handle points at a block whose int at +4 is a count.
	/// </summary>
	[Fact]
	public void HandleRangeDropsCounts()
	{
		var kept = (int*)Module1.@new(8);
		var freed = (int*)Module1.@new(8);
		kept[1] = 2;
		freed[1] = 1;
		var v = (uint*)Module1.@new(24);
		var buf = (int*)Module1.@new(12);
		buf[0] = (int)kept;
		buf[2] = (int)freed;
		v[3] = (uint)buf;
		v[4] = v[5] = (uint)(buf + 3);
		// Tidy lowers the count of the kept handle from 2 to 1 and then zeroes all three header
		// pointers.
		Module1.RefCountedHandleVector_Tidy((std.RefCountedHandleVector*)v);
		Assert.Equal(1, kept[1]);
		Assert.Equal(new uint[] { 0, 0, 0 }, new[] { v[3], v[4], v[5] });
	}
}
