using System;

/// <summary>
/// Stands in for the MSVC 2008 STL std::vector members the game calls out of line: clear, the
/// length error, allocate, push_back of a std::string and the destroy-range of reference handles;
/// VectorPushBack is the inlined push_back of byte-copied records and pointers that the game's own
/// code (the editor's lists, the effect list) calls.
/// Vectors are 24 bytes: +0 aux proxy, +8 allocator, +12 first, +16 last, +20 end.
/// </summary>
internal unsafe partial class Module1
{
	/// <summary>
	/// Thrown where std::vector throws std::length_error ("vector&lt;T&gt; too long").
	/// </summary>
	internal sealed class LengthErrorException : Exception
	{
	}

	/// <summary>
	/// vector&lt;BulletBase*&gt;::clear: the elements are pointers, so the end moves back to the start
	/// and the buffer is kept.
	/// </summary>
	internal static void BulletVector_Clear(std.BulletPointerVector* vector)
	{
		*(int*)((byte*)vector + 16) = *(int*)((byte*)vector + 12);
	}

	internal static void BulletVector_ThrowLengthError()
	{
		throw new LengthErrorException();
	}

	internal static BulletBase** BulletAllocator_Allocate(std.BulletPointerAllocator* allocator, uint count)
	{
		return (BulletBase**)@new(count * 4);
	}

	/// <summary>
	/// push_back of a size-byte record that is copied as bytes, on the vector at the address (+12
	/// first, +16 last, +20 end); a full vector doubles (from four records).
	/// </summary>
	internal static void VectorPushBack(void* vector, uint size, void* value)
	{
		int* fields = (int*)vector;
		if (fields[4] == fields[5])
		{
			uint used = (uint)(fields[4] - fields[3]);
			uint capacity = used == 0u ? 4u * size : used * 2u;
			void* block = @new(capacity);
			if (used != 0u)
			{
				memmove_s(block, capacity, (void*)fields[3], used);
			}
			delete(fields[3]);
			fields[3] = (int)block;
			fields[4] = (int)block + (int)used;
			fields[5] = (int)block + (int)capacity;
		}
		memmove_s((void*)fields[4], size, value, size);
		fields[4] += (int)size;
	}

	/// <summary>
	/// vector&lt;string&gt;::push_back. A full buffer grows by half (at least one slot); the new
	/// element is copied first, then the old elements are copied over and destroyed.
	/// </summary>
	internal static void StringVector_PushBack(std.StringVector* vector, std.basic_string* value)
	{
		uint size = (vector->_Mylast - vector->_Myfirst) / 28;
		if (vector->_Mylast == vector->_Myend)
		{
			uint capacity = (vector->_Myend - vector->_Myfirst) / 28;
			capacity += capacity / 2;
			if (capacity < size + 1)
			{
				capacity = size + 1;
			}
			byte* buffer = (byte*)@new(capacity * 28);
			StringCopyConstruct((std.basic_string*)(buffer + size * 28), value);
			for (uint i = 0; i < size; i++)
			{
				std.basic_string* old = (std.basic_string*)(vector->_Myfirst + i * 28);
				StringCopyConstruct((std.basic_string*)(buffer + i * 28), old);
				StringDestruct(old);
			}
			delete(vector->_Myfirst);
			vector->_Myfirst = (uint)buffer;
			vector->_Mylast = (uint)buffer + size * 28;
			vector->_Myend = (uint)buffer + capacity * 28;
		}
		else
		{
			StringCopyConstruct((std.basic_string*)vector->_Mylast, value);
		}
		vector->_Mylast += 28;
	}

	/// <summary>
	/// vector&lt;string&gt;::clear: destroys every string and keeps the buffer.
	/// </summary>
	internal static void StringVector_Clear(std.StringVector* vector)
	{
		for (uint item = vector->_Myfirst; item != vector->_Mylast; item += 28)
		{
			StringDestruct((std.basic_string*)item);
		}
		vector->_Mylast = vector->_Myfirst;
	}

	/// <summary>
	/// Destroys each handle in [_First, _Last): its RCObject loses one count at +4 and is freed when
	/// the count reaches zero. Null handles are skipped.
	/// </summary>
	internal static void DestroyRefCountedHandleRange(RefCountedHandle* _First, RefCountedHandle* _Last, std.RefCountedHandleAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; _First != _Last; _First++)
		{
			int* target = *(int**)_First;
			if (target != null && --target[1] == 0)
			{
				delete(target);
			}
		}
	}
}
