/// <summary>
/// Stands in for the MSVC 2008 STL red-black tree iterator steps (_Tree::const_iterator::_Inc and
/// _Dec, checked build). Iterators are {+0 container word, +4 node}; nodes are {+0 left, +4 parent,
/// +8 right, +12 value, then the colour byte and the is-nil byte}, so each map passes the offset of
/// its nil byte. The head node is nil; its left, parent and right links hold the leftmost node, the
/// root and the rightmost node. Stepping an iterator without a container, past the end or before the
/// first node calls _invalid_parameter_noinfo.
/// </summary>
internal unsafe partial class Module1
{
	private static void TreeIncrement(void* iterator, int nilOffset)
	{
		byte* node = *(byte**)((byte*)iterator + 4);
		if (*(int*)iterator == 0 || node[nilOffset] != 0)
		{
			_invalid_parameter_noinfo();
		}
		byte* next = *(byte**)(node + 8);
		if (next[nilOffset] == 0)
		{
			while ((*(byte**)next)[nilOffset] == 0)
			{
				next = *(byte**)next;
			}
		}
		else
		{
			while ((next = *(byte**)(node + 4))[nilOffset] == 0 && node == *(byte**)(next + 8))
			{
				node = next;
			}
		}
		*(byte**)((byte*)iterator + 4) = next;
	}

	private static void TreeDecrement(void* iterator, int nilOffset)
	{
		byte* node = *(byte**)((byte*)iterator + 4);
		if (*(int*)iterator == 0)
		{
			_invalid_parameter_noinfo();
		}
		byte* next;
		if (node[nilOffset] != 0)
		{
			next = *(byte**)(node + 8);
		}
		else if ((next = *(byte**)node)[nilOffset] == 0)
		{
			while ((*(byte**)(next + 8))[nilOffset] == 0)
			{
				next = *(byte**)(next + 8);
			}
		}
		else
		{
			while ((next = *(byte**)(node + 4))[nilOffset] == 0 && node == *(byte**)next)
			{
				node = next;
			}
			if (next[nilOffset] != 0)
			{
				_invalid_parameter_noinfo();
			}
		}
		*(byte**)((byte*)iterator + 4) = next;
	}

	internal static void PhysicalObjectMapIterator_Inc(std.PhysicalObjectMap.const_iterator* iterator)
	{
		TreeIncrement(iterator, 21);
	}

	internal static void CharacterSetIterator_Inc(std.CharacterTree.const_iterator* iterator)
	{
		TreeIncrement(iterator, 21);
	}

	internal static void BrickSetIterator_Inc(std.BrickTree.const_iterator* iterator)
	{
		TreeIncrement(iterator, 21);
	}

	internal static void CharacterMapIterator_Inc(std.CharacterMap.const_iterator* iterator)
	{
		TreeIncrement(iterator, 21);
	}

	internal static void CharacterMapIterator_PostfixInc(std.CharacterMap.const_iterator* iterator)
	{
		TreeIncrement(iterator, 21);
	}

	internal static void StringIntMapIterator_Dec(std.StringIntMap.const_iterator* iterator)
	{
		TreeDecrement(iterator, 45);
	}

	internal static void StringIntMapIterator_Inc(std.StringIntMap.const_iterator* iterator)
	{
		TreeIncrement(iterator, 45);
	}

	internal static void StringStringMapIterator_Dec(std.StringStringMap.const_iterator* iterator)
	{
		TreeDecrement(iterator, 69);
	}

	internal static void StringStringMapIterator_Inc(std.StringStringMap.const_iterator* iterator)
	{
		TreeIncrement(iterator, 69);
	}

	internal static void ResourceNameMapIterator_Dec(std.ResourceNameMap.const_iterator* iterator)
	{
		TreeDecrement(iterator, 45);
	}

	internal static void ResourceNameMapIterator_Inc(std.ResourceNameMap.const_iterator* iterator)
	{
		TreeIncrement(iterator, 45);
	}
}
