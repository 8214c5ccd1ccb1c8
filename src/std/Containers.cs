/*
 * Declares, in the std namespace, the native layouts of the container, iterator, allocator,
 * comparison and tree-node types the program handles. Each is a NativeCppClass with explicit
 * layout and a fixed size; most declare no fields, so they can be held only by pointer or as raw
 * bytes. Map and tree types share one shape, an 8-byte iterator and a 48-byte node, and
 * StringIntMap spells that shape out field by field. The 24-byte vectors StringVector and
 * RefCountedHandleVector keep their storage bounds as 32-bit integers at +12, +16 and +20.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std;

/// <summary>
/// Allocator types here are 4 bytes with no fields, so they hold no state that managed code can
/// read or set.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct SWButtonAllocator
{
}

/// <summary>
/// Vector iterators throughout this file are 4 bytes, half the 8-byte map and tree iterators; with
/// no field declared, the position it holds cannot be read through this type.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct SWButtonVectorIterator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BufferPointer
{
}

/// <summary>
/// Fixed at 4 bytes, unlike the 24-byte StringVector and RefCountedHandleVector that declare their
/// storage bounds; nothing of this vector's storage is reachable through this declaration.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct SWButtonVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct _Aux_cont
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct _Nonscalar_ptr_iterator_tag
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterInfoVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterInfoAllocator
{
}

/// <summary>
/// A lone untyped pointer at offset 0 fills all 4 bytes; every AuxBase type here that declares _Ptr
/// has this same shape.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterInfoVectorAuxBase
{
	/// <summary>
	/// Untyped, so a reader must cast it to the pointee type it expects before dereferencing.
	/// </summary>
	[FieldOffset(0)]
	internal void* _Ptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterSyncInfoVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PlayerSyncInfoVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterTree
{
	/// <summary>
	/// Two words: _Ptr at 0 and _Myptr at 4, both untyped here. It is the same shape StringIntMap's
	/// iterators use, where _Myptr is typed as a node pointer.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct const_iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
}

/// <summary>
/// Same shape as CharacterTree: 4 bytes with no fields, plus an 8-byte const_iterator with
/// identical offsets.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BrickTree
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct const_iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterTreeValue
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BrickTreeValue
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterTreeNodeBase
{
	/// <summary>
	/// 48 bytes, the size of StringIntMapNodeBase._Node, whose fields are declared; no field is
	/// declared here, so only the size is fixed.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal unsafe struct _Node
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BrickTreeNodeBase
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal unsafe struct _Node
	{
	}
}

/// <summary>
/// Comparison types are 4 bytes with no fields, so they carry no state that managed code can
/// configure.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterPointerLess
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BrickPointerLess
{
}

/// <summary>
/// Has both a const_iterator and an iterator, each 8 bytes with _Ptr at 0 and _Myptr at 4; because
/// the offsets match, one can be reinterpreted as the other without moving a word.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PhysicalObjectMap
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct const_iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PhysicalObjectMapValue
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PhysicalObjectMapAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ez
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PhysicalObjectMapNodeBase
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal unsafe struct _Node
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterTreeNodeAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BrickTreeNodeAllocator
{
}

/// <summary>
/// Same layout as PhysicalObjectMap: a 4-byte body and two 8-byte iterators with matching offsets.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterMap
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct const_iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterMapValue
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterMapAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterMapNodeBase
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal unsafe struct _Node
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterMapNodeAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PlayingEffectDefineVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PlayingEffectDefineAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct UIntFloatMapAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct HurtValueItemVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct HurtValueItemAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BattleItemUserEffectMapAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PhysicalObjectPointerLess
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PhysicalObjectPointerVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PhysicalObjectSyncGroupVectorAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PhysicalObjectPointerAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterPointerVectorAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PhysicalObjectMapNodeAllocator
{
}

/// <summary>
/// The 8 bytes are filled by _Mydata at 0 and _Myptr at 4, both untyped pointers.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe struct hs
{
	[FieldOffset(0)]
	internal void* _Mydata;

	[FieldOffset(4)]
	internal void* _Myptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterPointerVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterInfoVectorIterator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterPointerAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ib
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ic
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PlayerInfoPointerVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BrickInfoAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BrickInfoVectorAuxBase
{
	[FieldOffset(0)]
	internal void* _Ptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PlayerInfoPointerAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PlayerInfoPointerVectorAuxBase
{
	[FieldOffset(0)]
	internal void* _Ptr;
}

/// <summary>
/// 32 bytes with only two words declared: _Myproxy at 0 and _Myhead at 24. Bytes 4 to 23 and 28 to
/// 31 have no field, so their content cannot be read through this type.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 32)]
internal unsafe struct StringIntMap
{
	[FieldOffset(0)]
	internal void* _Myproxy;

	/// <summary>
	/// Typed as a node pointer, so a walk starting here can follow _Left, _Parent and _Right and
	/// read each node's pair at +12 without a cast.
	/// </summary>
	[FieldOffset(24)]
	internal StringIntMapNodeBase._Node* _Myhead;

	/// <summary>
	/// Unlike the untyped iterators elsewhere, _Myptr is a typed node pointer; dereferencing it
	/// gives the node, and node-&gt;_Myval gives the key string and its int.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct const_iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal StringIntMapNodeBase._Node* _Myptr;
	}
	/// <summary>
	/// Same offsets as const_iterator, so converting between the two copies both words unchanged.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal StringIntMapNodeBase._Node* _Myptr;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct StringLessPredicate
{
}

/// <summary>
/// 32 bytes: a basic_string at 0 and the int value at 28, so the string occupies at most 28 bytes.
/// Inside a node the pair starts at +12, so that node's int lies at node +40 (12 + 28).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 32)]
internal unsafe struct StringIntPair
{
	[FieldOffset(0)]
	internal basic_string _Myval;

	[FieldOffset(28)]
	internal int second;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct StringIntMapAuxBase
{
	[FieldOffset(0)]
	internal void* _Ptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct StringIntMapNodeBase
{
	/// <summary>
	/// Three link pointers at 0, 4 and 8, the 32-byte pair from 12 through 43, then two one-byte
	/// flags at 44 and 45; bytes 46 and 47 pad the node to 48.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal unsafe struct _Node
	{
		[FieldOffset(0)]
		internal _Node* _Left;

		[FieldOffset(4)]
		internal _Node* _Parent;

		[FieldOffset(8)]
		internal _Node* _Right;

		[FieldOffset(12)]
		internal StringIntPair _Myval;

		/// <summary>
		/// _Color and mIsNil are adjacent single bytes, so reading either as a wider integer would
		/// take in its neighbour as well.
		/// </summary>
		[FieldOffset(44)]
		internal sbyte _Color;

		[FieldOffset(45)]
		internal sbyte mIsNil;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct StringIntMapNodeAllocator
{
}

/// <summary>
/// 24 bytes with no field below offset 8. _Alval is an int at 8, and the three storage bounds
/// follow as 32-bit unsigned integers, not pointers, so they must be cast before any dereference
/// and can carry only 32-bit addresses.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe struct StringVector
{
	[FieldOffset(8)]
	internal int _Alval;

	/// <summary>
	/// The element count is (_Mylast - _Myfirst) divided by the element size, and the capacity is
	/// (_Myend - _Myfirst) divided by it. For example, with 4-byte elements, _Myfirst 1000, _Mylast
	/// 1012 and _Myend 1016 give 3 elements and room for 4; equal _Myfirst and _Mylast mean empty.
	/// </summary>
	[FieldOffset(12)]
	internal uint _Myfirst;

	[FieldOffset(16)]
	internal uint _Mylast;

	[FieldOffset(20)]
	internal uint _Myend;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct StringAllocator
{
}

/// <summary>
/// Same offsets and field types as StringVector, so the same count and capacity arithmetic applies.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe struct jw
{
	[FieldOffset(8)]
	internal int _Alval;

	[FieldOffset(12)]
	internal uint _Myfirst;

	[FieldOffset(16)]
	internal uint _Mylast;

	[FieldOffset(20)]
	internal uint _Myend;
}

/// <summary>
/// Two untyped pointers at 0 and 4, the same layout as hs.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe struct kd
{
	[FieldOffset(0)]
	internal void* _Mydata;

	[FieldOffset(4)]
	internal void* _Myptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BrickInfoPointerVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BaseButtonPointerVector
{
}

/// <summary>
/// Same 24-byte layout as StringVector: an int at 8, then begin, end and capacity-end as unsigned
/// 32-bit values at 12, 16 and 20.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe struct RefCountedHandleVector
{
	[FieldOffset(8)]
	internal int _Alval;

	[FieldOffset(12)]
	internal uint _Myfirst;

	[FieldOffset(16)]
	internal uint _Mylast;

	[FieldOffset(20)]
	internal uint _Myend;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct UShortVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BaseButtonPointerAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BaseButtonPointerVectorAuxBase
{
	[FieldOffset(0)]
	internal void* _Ptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct RefCountedHandleAllocator
{
}

/// <summary>
/// A single untyped _Ptr at 0 is the only readable word.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct RefCountedHandleVectorAuxBase
{
	[FieldOffset(0)]
	internal void* _Ptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct UShortAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct UShortVectorAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BrickInfoPointerAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BrickInfoPointerVectorAuxBase
{
	[FieldOffset(0)]
	internal void* _Ptr;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ViewBasePointerVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ViewBasePointerAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ViewBasePointerVectorAuxBase
{
}

/// <summary>
/// Unlike StringIntMap, this map is 4 bytes with no head field and its iterators keep _Myptr
/// untyped. StringStringPair below is also field-less, so no entry can be read through these
/// declarations.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct StringStringMap
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct const_iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct StringStringPair
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct StringStringMapAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct StringStringMapNodeBase
{
	/// <summary>
	/// Another 48-byte node with no fields, matching StringIntMapNodeBase._Node in size only.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal unsafe struct _Node
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct StringStringMapNodeAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct nd
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterInfoPointerVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct WeaponTestResultAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct WeaponTestResultVectorAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterInfoPointerAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct CharacterInfoPointerVectorAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ActionPointerVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ActionPointerAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ActionPointerVectorAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BrickPointerVectorIterator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct nv
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct nw
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BrickPointerVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PlayerPointerVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BulletPointerVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BrickPointerAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BrickPointerVectorAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BulletPointerAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct BulletPointerVectorAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct og
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PlayerPointerAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct PlayerPointerVectorAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct JQuadPointerVector
{
}

/// <summary>
/// A 4-byte vector iterator with no field, like every vector iterator in this file.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct JParticlePointerVectorIterator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct JParticlePointerVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct JParticlePointerAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct JParticlePointerVectorAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct JQuadPointerAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct JQuadPointerVectorAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct JQuadPointerVectorIterator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct pg
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct AuxContainerOwner
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct pi
{
	/// <summary>
	/// A nested 48-byte _Node, the same size as the named node types above.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal unsafe struct _Node
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct pj
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct JTexturePointerVectorIterator
{
}

/// <summary>
/// A 4-byte map with matching 8-byte const_iterator and iterator; its 48-byte node type is declared
/// in ResourceNameMapNodeBase below.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ResourceNameMap
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct const_iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe struct iterator
	{
		[FieldOffset(0)]
		internal void* _Ptr;

		[FieldOffset(4)]
		internal void* _Myptr;
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct JTexturePointerVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct JSpritePointerVector
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ResourceNameMapValue
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct JTexturePointerAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct JTexturePointerVectorAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct qa
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct JSpritePointerAllocator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct JSpritePointerVectorAuxBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ResourceNameMapNodeBase
{
	/// <summary>
	/// The last of the 48-byte node types; each shares the size of StringIntMapNodeBase._Node, and
	/// only that one declares the link, value and flag offsets.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 48)]
	internal unsafe struct _Node
	{
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal unsafe struct ResourceNameMapNodeAllocator
{
}
