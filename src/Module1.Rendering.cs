/*
 * Provides low-level helpers for the renderer, particle effects, resource containers, file reading
 * and network sending, mostly by reading and writing raw structures at fixed int, float and byte
 * offsets. Four singletons (file holder, particle system, renderer, resource manager) are built on
 * first call and kept in static fields, and GetRenderer also runs ConfigureRenderState once. Each
 * emitter holds a keyframed curve: AddParticleCurveKey fills it, ResetParticleCurve arms it, and
 * UpdateParticleCurve advances it; StartParticleEffect and RestartEmitter reset the curve and emit
 * its first value. ApplyScreenScale, ResetScreenProjection, SetViewportSize and
 * BindTextureIfChanged call JRenderer_Flush before changing GL state. The remaining helpers are
 * pointer-vector and tree-map primitives: memmove_s range copies, fills, bounds-checked iterator
 * construction, and node access and teardown.
 */
using System;

partial class Module1
{
	// Functions:

	internal unsafe static Player** CopyPlayerRangeForward(std.PlayerPointerVector* _this, Player** _First, Player** _Last, Player** _Ptr)
	{
		int byteCount;
		// The range is counted in 4-byte pointer slots, so a 12-byte span from _First to _Last
		// gives count 3 and byteCount 12. memmove_s allows the source and destination to overlap,
		// so elements can shift inside one buffer. The result points one past the last slot
		// written at _Ptr.
		uint count = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		byteCount = (int)count * 4;
		byte* end = (byte*)_Ptr + byteCount;
		// With an empty range nothing is copied and _Ptr itself is returned.
		if (count > 0u)
		{
			memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return((Player**)end);
	}

	/// <summary>
	/// Mirror of CopyPlayerRangeForward that places the copy so it ends at _Dest and returns where
	/// it starts. With 3 pointers and _Dest at byte 100 of a buffer, the copy fills bytes 88 to 99
	/// and the result points at byte 88.
	/// </summary>
	internal unsafe static Player** CopyPlayerRangeBackward(Player** _First, Player** _Last, Player** _Dest)
	{
		int byteCount;
		int count = (int)((byte*)_Last - (byte*)_First) >> 2;
		Player** start;
		byteCount = count * 4;
		start = (Player**)((byte*)_Dest - byteCount);
		if (count > 0)
		{
			memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return(start);
	}

	internal unsafe static void SendNetworkPacket(NetworkManager* networkManager, byte* buffer, uint length, ENetPacketFlag packetFlag)
	{
		// Ints 1 and 2 of the manager hold the host and peer pointers. When either is zero the
		// call does nothing and no packet is created.
		if (*((int*)networkManager + 1) != 0 && *((int*)networkManager + 2) != 0)
		{
			// The packet gets its flags from packetFlag and is queued on channel 0 of the peer.
			_ENetPacket* packet = enet_packet_create((void*)buffer, length, (uint)packetFlag);
			enet_peer_send((_ENetPeer*)(*((int*)networkManager + 2)), 0, packet);
			// The host field at byte 40 gets the current timeGetTime minus ENetTimeBase before enet_protocol_send_outgoing_commands runs.
			_ENetHost* host = (_ENetHost*)(*((int*)networkManager + 1));
			*(int*)((byte*)host + 40) = (int)(timeGetTime() - ENetTimeBase);
			// Sending the outgoing commands here pushes the packet out during this call instead of
			// leaving it queued until the host is next serviced.
			enet_protocol_send_outgoing_commands(host, 0, 0);
		}
	}

	/// <summary>
	/// Lazily creates the single file holder: int 0 is the C file handle and int 1 is the length.
	/// The finally block frees the allocation only if an exception escapes before constructed is set. A
	/// null allocation leaves FileSystemInstance null, so the next call tries again.
	/// </summary>
	internal unsafe static JFileSystem* GetFileHandleInstance()
	{
		if (FileSystemInstance == null)
		{
			JFileSystem* memory = (JFileSystem*)@new(8u);
			bool constructed = false;
			JFileSystem* result;
			try
			{
				if (memory != null)
				{
					*(int*)memory = 0;
					*((int*)memory + 1) = 0;
					result = memory;
					constructed = true;
				}
				else
				{
					result = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					delete(memory);
				}
			}
			FileSystemInstance = result;
		}
		return(FileSystemInstance);
	}

	/// <summary>
	/// Reads through the C file handle stored in int 0 of the holder. With an element size of 1,
	/// fread returns a count of bytes, which can be less than size at end of file or on error.
	/// </summary>
	internal unsafe static int ReadFileData(JFileSystem* fileSystem, void* buffer, int size)
	{
		return((int)fread(buffer, 1u, (uint)size, (uint)(*(int*)fileSystem)));
	}

	/// <summary>
	/// Returns int 1 of the holder, the length field that GetFileHandleInstance and CloseFileHandle
	/// set to zero.
	/// </summary>
	internal unsafe static int GetFileLength(JFileSystem* fileSystem)
	{
		return(*((int*)fileSystem + 1));
	}

	internal unsafe static void CloseFileHandle(JFileSystem* fileSystem)
	{
		uint fileHandle = (uint)(*(int*)fileSystem);
		// Zeroing both fields after fclose makes a second call do nothing, because the handle
		// check then fails.
		if (fileHandle != 0u)
		{
			fclose(fileHandle);
			*(int*)fileSystem = 0;
			*((int*)fileSystem + 1) = 0;
		}
	}

	/// <summary>
	/// Arms a piecewise-linear curve stored in the data block. Float 0 is the current value, float
	/// 1 the segment target, float 2 the rate per time unit and float 3 the time left in the
	/// segment. Int 4 is the key count and int 5 the next key index. Floats 6 to 13 hold key times,
	/// floats 14 to 21 key values, and float 22 is a factor applied to key time differences.
	/// </summary>
	internal unsafe static void ResetParticleCurve(JParticleData* data)
	{
		*((int*)data + 5) = 0;
		*((float*)data + 2) = 0f;
		*((float*)data + 3) = 0f;
		// With no keys the rate and index stay at 0, and float 0 keeps whatever it held before.
		int keyCount = *((int*)data + 4);
		if (keyCount > 0)
		{
			*(float*)data = *((float*)data + 14);
			*((int*)data + 5) = 1;
			// Example with times 0 and 2, values 10 and 40 and factor 1.5: the segment lasts
			// (2-0)*1.5 = 3, the target becomes 40 and the rate is (40-10)/3 = 10.
			// UpdateParticleCurve then reaches 40 after 3 time units. With a single key the value
			// is set but the rate stays 0, so the value holds still.
			if (1 < keyCount)
			{
				*((float*)data + 3) = (float)((double)(*((float*)data + 7)) * (double)(*((float*)data + 22)) - (double)(*((float*)data + 6)) * (double)(*((float*)data + 22)));
				float target = *((float*)data + 15);
				*((float*)data + 1) = target;
				*((float*)data + 2) = (float)(((double)target - (double)(*(float*)data)) / *((float*)data + 3));
				*((int*)data + 5) = 2;
			}
		}
	}

	internal unsafe static void AddParticleCurveKey(JParticleData* data, float keyTime, float keyValue)
	{
		int keyCount = *((int*)data + 4);
		// After 8 keys this call does nothing. Key n stores its time at float 6+n and its value at
		// float 14+n. Keys are kept in call order with no sorting, and the curve functions treat
		// neighbouring slots as consecutive segments.
		if (keyCount < 8)
		{
			*((float*)data + keyCount + 6) = keyTime;
			*((float*)data + *((int*)data + 4) + 14) = keyValue;
			*((int*)data + 4) = *((int*)data + 4) + 1;
		}
	}

	/// <summary>
	/// Advances the curve by dt. The value moves at the current rate and is clamped so it never
	/// passes the segment target in the direction of the rate. When the segment time runs out, the
	/// next key becomes the target.
	/// </summary>
	internal unsafe static void UpdateParticleCurve(JParticleData* data, float dt)
	{
		int nextKey;
		// Example: value 10, rate 10, target 40 and dt 0.5 give 15. With dt 4 the raw result of 50
		// is clamped to 40.
		float value = (float)((double)dt * (double)(*((float*)data + 2)) + (double)(*(float*)data));
		*(float*)data = value;
		// The clamp depends on the sign of the rate: a falling value stops at the target from
		// above, a rising one from below, and at rate 0 nothing is clamped.
		if (*((float*)data + 2) < 0f)
		{
			if ((double)value < (double)(*((float*)data + 1)))
			{
				*(float*)data = *((float*)data + 1);
			}
		}
		else if (*((float*)data + 2) > 0f && (double)value > (double)(*((float*)data + 1)))
		{
			*(float*)data = *((float*)data + 1);
		}
		float target;
		float timeLeft = (float)((double)(*((float*)data + 3)) - (double)dt);
		*((float*)data + 3) = timeLeft;
		// Any negative time left over is dropped, because the new segment length replaces float 3
		// rather than being added to it.
		if (timeLeft <= 0f)
		{
			// Once every key is used, the else branch sets the rate to 0, so the value freezes
			// where it is.
			nextKey = *((int*)data + 5);
			// The next segment runs from key nextKey-1 to key nextKey, and its length is the time
			// difference times the factor. The rate starts from the current value, not the
			// previous key value, so any clamping is absorbed. Example: key times 2 and 4 with
			// factor 1, a current value of 40 and a next value of 20 give length 2 and rate -10.
			if (nextKey < *((int*)data + 4))
			{
				*((float*)data + 3) = (float)((double)(*((float*)data + nextKey + 6)) * (double)(*((float*)data + 22)) - (double)(*((float*)data + nextKey + 5)) * (double)(*((float*)data + 22)));
				target = *((float*)data + nextKey + 14);
				*((float*)data + 1) = target;
				*((float*)data + 2) = (float)(((double)target - (double)(*(float*)data)) / *((float*)data + 3));
				*((int*)data + 5) = nextKey + 1;
			}
			else
			{
				*((float*)data + 2) = 0f;
			}
		}
	}

	/// <summary>
	/// Does nothing when the particle has no quad at int 3. Before drawing, floats 102, 125, 148
	/// and 79 of the particle are copied into quad floats 5, 7, 6 and 8, so after the call the quad
	/// holds this particle's values.
	/// </summary>
	internal unsafe static void RenderParticle(JParticle* particle)
	{
		if (*((int*)particle + 3) != 0)
		{
			JQuad* quad = (JQuad*)(*((int*)particle + 3));
			*((float*)quad + 5) = *((float*)particle + 102);
			*((float*)quad + 7) = *((float*)particle + 125);
			*((float*)quad + 6) = *((float*)particle + 148);
			*((float*)quad + 8) = *((float*)particle + 79);
			// The scale is uniform: float 33 times float 8 of the particle, passed as both the x
			// and y scale. For example, 2 and 0.5 give 1.
			float scale = (float)((double)(*((float*)particle + 33)) * (double)(*((float*)particle + 8)));
			// Drawn through the global ParticleRenderer at the particle's floats 1 and 2, with
			// float 56 as the third argument.
			JRenderer_RenderQuad(ParticleRenderer, (JQuad*)(*((int*)particle + 3)), *((float*)particle + 1), *((float*)particle + 2), *((float*)particle + 56), scale, scale);
		}
	}

	/// <summary>
	/// Stores the resource manager at int 1 and clears the running flag at byte 16, which
	/// StartParticleEffect later sets. Byte 44 is set to 1, and the emitter count at int 5 starts
	/// at zero. The emitter pointer slots begin at byte 24. Returns _this so the call can be
	/// chained.
	/// </summary>
	internal unsafe static JParticleEffect* InitParticleEffect(JParticleEffect* _this, JResourceManager* mgr)
	{
		*((int*)_this + 1) = (int)mgr;
		*((float*)_this + 2) = 0f;
		*((float*)_this + 3) = 0f;
		*((sbyte*)_this + 16) = 0;
		*((sbyte*)_this + 44) = 1;
		*((int*)_this + 5) = 0;
		*(int*)_this = 0;
		return(_this);
	}

	/// <summary>
	/// Destroys and deletes each non-null emitter slot and zeroes it; slots that are already zero
	/// are skipped. The count at int 5 is left unchanged.
	/// </summary>
	internal unsafe static void ReleaseEffectEmitters(JParticleEffect* _this)
	{
		int i = 0;
		if (i < *((int*)_this + 5))
		{
			int* slot = (int*)((byte*)_this + 24);
			do
			{
				JParticleEmitter* emitter = (JParticleEmitter*)(*slot);
				if (emitter != null)
				{
					Module1.JParticleEmitter_Destruct(emitter);
					delete(emitter);
					*slot = 0;
				}
				i++;
				slot++;
			}
			while (i < *((int*)_this + 5));
		}
	}

	/// <summary>
	/// An emitter counts as finished when byte 1085 and int 274 are both zero. StartParticleEffect
	/// sets byte 1085 to 1 and int 274 to 0, so a freshly started emitter is unfinished. With no
	/// emitters the result is true. The loop visits every slot rather than stopping at the first
	/// unfinished one.
	/// </summary>
	internal unsafe static bool AreAllEmittersFinished(JParticleEffect* _this)
	{
		uint remaining;
		bool allFinished = true;
		int emitterCount = *((int*)_this + 5);
		if (0 < emitterCount)
		{
			int* slot = (int*)((byte*)_this + 24);
			remaining = (uint)emitterCount;
			do
			{
				JParticleEmitter* emitter = (JParticleEmitter*)(*slot);
				int finished;
				if ((*((byte*)emitter + 1085) == 0 && *((int*)emitter + 274) == 0))
				{
					finished = 1;
				}
				else
				{
					finished = 0;
				}
				if (finished == 0)
				{
					allFinished = false;
				}
				slot++;
				remaining -= 1u;
			}
			while (remaining > 0u);
		}
		return(allFinished);
	}

	/// <summary>
	/// Sets the effect's running flag, then rearms each emitter and restarts its curve. The first
	/// curve value, truncated to int, is passed to JParticleEmitter_EmitParticles when positive.
	/// </summary>
	internal unsafe static void StartParticleEffect(JParticleEffect* _this)
	{
		*((sbyte*)_this + 16) = 1;
		int i = 0;
		if (i < *((int*)_this + 5))
		{
			int* slot = (int*)((byte*)_this + 24);
			do
			{
				// Setting byte 1085 to 1 and int 274 to 0 marks the emitter unfinished for
				// AreAllEmittersFinished. Int 273 is reloaded from int 269.
				JParticleEmitter* emitter = (JParticleEmitter*)(*slot);
				*((sbyte*)emitter + 1085) = 1;
				*((int*)emitter + 274) = 0;
				*((int*)emitter + 273) = *((int*)emitter + 269);
				// The curve starts at byte 16 of the emitter, which is float index 4. The read of
				// float 4 below therefore sees the value ResetParticleCurve just set.
				Module1.ResetParticleCurve((JParticleData*)((byte*)emitter + 16));
				*((float*)emitter + 272) = 0f;
				int particleCount = (int)(double)(*((float*)emitter + 4));
				if (particleCount > 0)
				{
					Module1.JParticleEmitter_EmitParticles(emitter, particleCount);
				}
				i++;
				slot++;
			}
			while (i < *((int*)_this + 5));
		}
	}

	/// <summary>
	/// Performs the same per-emitter restart as StartParticleEffect but leaves byte 1085, int 274
	/// and int 273 alone, so what AreAllEmittersFinished reports does not change. A first key value
	/// of 3.7 truncates to 3 particles, while 0.9 or a negative value emits none.
	/// </summary>
	internal unsafe static void RestartEmitter(JParticleEmitter* _this)
	{
		JParticleEmitter* curve = (JParticleEmitter*)((byte*)_this + 16);
		Module1.ResetParticleCurve((JParticleData*)curve);
		*((float*)_this + 272) = 0f;
		int particleCount = (int)(double)(*((float*)curve));
		if (particleCount > 0)
		{
			Module1.JParticleEmitter_EmitParticles(_this, particleCount);
		}
	}

	/// <summary>
	/// Stores the quad at int 1 and centres the quad's hot spot the same way CenterQuad does; for
	/// example, a 32x16 region gets (16, 8). The quad itself is changed, so every holder of the
	/// same quad sees the new hot spot.
	/// </summary>
	internal unsafe static void SetEmitterQuad(JParticleEmitter* _this, JQuad* quad)
	{
		*((int*)_this + 1) = (int)quad;
		*((float*)quad + 13) = *((float*)quad + 11) * 0.5f;
		*((float*)quad + 14) = *((float*)quad + 12) * 0.5f;
	}

	/// <summary>
	/// Writes the flag as 1 or 0 into byte 1112.
	/// </summary>
	internal unsafe static void SetEmitterEnabled(JParticleEmitter* _this, bool flag)
	{
		*((byte*)_this + 1112) = (byte)(flag ? 1 : 0);
	}

	/// <summary>
	/// Deletes the block whose pointer is held in int 0 of the aux base. This only frees memory and
	/// calls no destructor on the pointed-to object; the other Release helpers below follow the
	/// same pattern.
	/// </summary>
	internal unsafe static void ReleaseJParticlePointerVectorStorage(std.JParticlePointerVectorAuxBase* _this)
	{
		delete((void*)(*(int*)_this));
	}

	internal unsafe static void ReleaseJQuadPointerVectorStorage(std.JQuadPointerVectorAuxBase* _this)
	{
		delete((void*)(*(int*)_this));
	}

	/// <summary>
	/// Builds a begin iterator. Int 0 of the result takes int 0 of the vector, and int 1 takes the
	/// first-element pointer from int 3. The result is cleared first. If int 3 is above int 4 in an
	/// unsigned comparison, the CRT invalid-parameter handler runs.
	/// </summary>
	internal unsafe static std.JParticlePointerVectorIterator* CreateParticleIterator(std.JParticlePointerVector* _this, std.JParticlePointerVectorIterator* result)
	{
		int first = *((int*)_this + 3);
		*(int*)result = 0;
		if (((uint)first > (uint)(*((int*)_this + 4))))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)_this;
		*((int*)result + 1) = first;
		return(result);
	}

	/// <summary>
	/// End counterpart of CreateParticleIterator with the same check; here the pointer is taken
	/// from int 4, the end of the used range.
	/// </summary>
	internal unsafe static std.JParticlePointerVectorIterator* ParticleVector_End(std.JParticlePointerVector* _this, std.JParticlePointerVectorIterator* result)
	{
		int last = *((int*)_this + 4);
		*(int*)result = 0;
		if ((uint)(*((int*)_this + 3)) > (uint)last)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)_this;
		*((int*)result + 1) = last;
		return(result);
	}

	/// <summary>
	/// Writes *_Val into _Count consecutive slots starting at _Ptr and returns the slot after the
	/// last one written. _Count 3 returns _Ptr plus 12 bytes, and _Count 0 writes nothing and
	/// returns _Ptr.
	/// </summary>
	internal unsafe static JParticle** FillParticlePointers(std.JParticlePointerVector* _this, JParticle** _Ptr, uint _Count, JParticle** _Val)
	{
		JParticle** slot = _Ptr;
		uint remaining = _Count;
		if (_Count > 0u)
		{
			do
			{
				*(int*)slot = *(int*)_Val;
				remaining -= 1u;
				slot = (JParticle**)((byte*)slot + 4);
			}
			while (remaining != 0u);
		}
		return((JParticle**)((byte*)_Ptr + _Count * 4u));
	}

	/// <summary>
	/// The count is not used; the whole block is released with delete.
	/// </summary>
	internal unsafe static void FreeParticlePointers(std.JParticlePointerAllocator* _this, JParticle** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Same end-iterator construction and check as ParticleVector_End, for quad vectors.
	/// </summary>
	internal unsafe static std.JQuadPointerVectorIterator* QuadVector_End(std.JQuadPointerVector* _this, std.JQuadPointerVectorIterator* result)
	{
		int last = *((int*)_this + 4);
		*(int*)result = 0;
		if ((uint)(*((int*)_this + 3)) > (uint)last)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)_this;
		*((int*)result + 1) = last;
		return(result);
	}

	/// <summary>
	/// Same fill as FillParticlePointers, over quad pointer slots.
	/// </summary>
	internal unsafe static JQuad** FillQuadPointers(std.JQuadPointerVector* _this, JQuad** _Ptr, uint _Count, JQuad** _Val)
	{
		JQuad** slot = _Ptr;
		uint remaining = _Count;
		if (_Count > 0u)
		{
			do
			{
				*(int*)slot = *(int*)_Val;
				remaining -= 1u;
				slot = (JQuad**)((byte*)slot + 4);
			}
			while (remaining != 0u);
		}
		return((JQuad**)((byte*)_Ptr + _Count * 4u));
	}

	/// <summary>
	/// Same begin-iterator construction and check as CreateParticleIterator, for quad vectors.
	/// </summary>
	internal unsafe static std.JQuadPointerVectorIterator* QuadVector_Begin(std.JQuadPointerVector* _this, std.JQuadPointerVectorIterator* result)
	{
		int first = *((int*)_this + 3);
		*(int*)result = 0;
		if ((uint)first > (uint)(*((int*)_this + 4)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)_this;
		*((int*)result + 1) = first;
		return(result);
	}

	internal unsafe static void FreeQuadPointers(std.JQuadPointerAllocator* _this, JQuad** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Same forward memmove_s range copy as CopyPlayerRangeForward, over particle pointers.
	/// </summary>
	internal unsafe static JParticle** MoveParticlesForward(std.JParticlePointerVector* _this, JParticle** _First, JParticle** _Last, JParticle** _Ptr)
	{
		int byteCount;
		uint count = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		byteCount = (int)count * 4;
		byte* end = (byte*)_Ptr + byteCount;
		if (count > 0u)
		{
			memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return((JParticle**)end);
	}

	/// <summary>
	/// Same copy ending at _Dest as CopyPlayerRangeBackward, over particle pointers.
	/// </summary>
	internal unsafe static JParticle** MoveParticlesBackward(JParticle** _First, JParticle** _Last, JParticle** _Dest)
	{
		int byteCount;
		int count = (int)((byte*)_Last - (byte*)_First) >> 2;
		JParticle** start;
		byteCount = count * 4;
		start = (JParticle**)((byte*)_Dest - byteCount);
		if (count > 0)
		{
			memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return(start);
	}

	/// <summary>
	/// Forward range copy over quad pointers, as in CopyPlayerRangeForward.
	/// </summary>
	internal unsafe static JQuad** MoveQuadsForward(std.JQuadPointerVector* _this, JQuad** _First, JQuad** _Last, JQuad** _Ptr)
	{
		int byteCount;
		uint count = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		byteCount = (int)count * 4;
		byte* end = (byte*)_Ptr + byteCount;
		if (count > 0u)
		{
			memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return((JQuad**)end);
	}

	/// <summary>
	/// Copy ending at _Dest over quad pointers, as in CopyPlayerRangeBackward.
	/// </summary>
	internal unsafe static JQuad** MoveQuadsBackward(JQuad** _First, JQuad** _Last, JQuad** _Dest)
	{
		int byteCount;
		int count = (int)((byte*)_Last - (byte*)_First) >> 2;
		JQuad** start;
		byteCount = count * 4;
		start = (JQuad**)((byte*)_Dest - byteCount);
		if (count > 0)
		{
			memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return(start);
	}

	/// <summary>
	/// Lazily constructs the single 32-byte particle system through JParticleSystem_Construct. A null allocation is
	/// retried on the next call.
	/// </summary>
	internal unsafe static JParticleSystem* GetParticleSystemInstance()
	{
		if (ParticleSystemInstance == null)
		{
			JParticleSystem* memory = (JParticleSystem*)@new(32u);
			bool constructed = false;
			JParticleSystem* result;
			try
			{
				if (memory != null)
				{
					// The instance stored is the pointer JParticleSystem_Construct returns, not
					// the raw allocation.
					result = Module1.JParticleSystem_Construct(memory);
					constructed = true;
				}
				else
				{
					result = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					delete(memory);
				}
			}
			ParticleSystemInstance = result;
		}
		return(ParticleSystemInstance);
	}

	/// <summary>
	/// Deletes the proxy block whose pointer AllocateAuxContainer stored in int 0 of the owner.
	/// </summary>
	internal unsafe static void ReleaseAuxContainer(std.AuxContainerOwner* _this)
	{
		delete((void*)(*(int*)_this));
	}

	/// <summary>
	/// Allocates a 4-byte proxy whose only field points back at the owner, then stores the proxy at
	/// int 0 of the owner, linking the two both ways. If allocation fails, the owner gets null. _Al
	/// is not read.
	/// </summary>
	internal unsafe static std.AuxContainerOwner* AllocateAuxContainer(std.AuxContainerOwner* _this, std.pg* _Al)
	{
		void* memory = @new(4u);
		std._Aux_cont* proxy;
		std._Aux_cont* ptr3 = (std._Aux_cont*)memory;
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				*(int*)memory = (int)_this;
				proxy = (std._Aux_cont*)memory;
				constructed = true;
			}
			else
			{
				proxy = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr3, memory);
			}
		}
		*(int*)_this = (int)proxy;
		return(_this);
	}

	/// <summary>
	/// The count is not used; the node block is released with delete.
	/// </summary>
	internal unsafe static void FreeMapNode(std.pj* _this, std.pi._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Hot spot and base offset start at zero, floats 5 to 8 at 1 and both flags cleared. JQuad_SetTextureRect
	/// receives the source rectangle.
	/// </summary>
	internal unsafe static JQuad* InitQuadRegion(JQuad* _this, JTexture* tex, float x, float y, float width, float height)
	{
		*(int*)_this = (int)tex;
		*((float*)_this + 9) = x;
		*((float*)_this + 10) = y;
		*((float*)_this + 11) = width;
		*((float*)_this + 12) = height;
		*((float*)_this + 13) = 0f;
		*((float*)_this + 16) = 0f;
		*((float*)_this + 14) = 0f;
		*((float*)_this + 17) = 0f;
		*((float*)_this + 8) = 1f;
		*((float*)_this + 6) = 1f;
		*((float*)_this + 7) = 1f;
		*((float*)_this + 5) = 1f;
		*((sbyte*)_this + 60) = 0;
		*((sbyte*)_this + 61) = 0;
		Module1.JQuad_SetTextureRect(_this, x, y, width, height);
		return(_this);
	}

	/// <summary>
	/// Covers the whole texture: width and height come from ints 0 and 1 of the texture, converted
	/// to float. A 256x128 texture gives a 256x128 rectangle from (0, 0). The other fields are
	/// reset exactly as in InitQuadRegion.
	/// </summary>
	internal unsafe static JQuad* InitQuad(JQuad* _this, JTexture* tex)
	{
		*(int*)_this = (int)tex;
		*((float*)_this + 9) = 0f;
		*((float*)_this + 10) = 0f;
		float width = (float)(*(int*)tex);
		*((float*)_this + 11) = width;
		float height = (float)(*((int*)tex + 1));
		*((float*)_this + 12) = height;
		*((float*)_this + 13) = 0f;
		*((float*)_this + 16) = 0f;
		*((float*)_this + 14) = 0f;
		*((float*)_this + 17) = 0f;
		*((float*)_this + 8) = 1f;
		*((float*)_this + 6) = 1f;
		*((float*)_this + 7) = 1f;
		*((float*)_this + 5) = 1f;
		*((sbyte*)_this + 60) = 0;
		*((sbyte*)_this + 61) = 0;
		Module1.JQuad_SetTextureRect(_this, 0f, 0f, width, height);
		return(_this);
	}

	/// <summary>
	/// Sets the hot spot to the base offset at floats 16 and 17 plus (x, y). Both Init methods set
	/// the base to zero, so after them TranslateQuad(5, 3) gives a hot spot of (5, 3), and repeated
	/// calls do not accumulate.
	/// </summary>
	internal unsafe static void TranslateQuad(JQuad* _this, float x, float y)
	{
		*((float*)_this + 13) = (float)((double)(*((float*)_this + 16)) + (double)x);
		*((float*)_this + 14) = (float)((double)(*((float*)_this + 17)) + (double)y);
	}

	/// <summary>
	/// Example: a 64x32 region gets its hot spot at (32, 16). This replaces any earlier
	/// TranslateQuad result.
	/// </summary>
	internal unsafe static void CenterQuad(JQuad* _this)
	{
		*((float*)_this + 13) = *((float*)_this + 11) * 0.5f;
		*((float*)_this + 14) = *((float*)_this + 12) * 0.5f;
	}

	internal static void SetPerspective(float fovy, float aspect, float zNear, float zFar)
	{
		// fovy*pi/360 is half the field of view in radians, and its tangent times zNear gives the
		// top edge of the near plane. Left and right are the bottom and top edges scaled by
		// aspect. With fovy 60, aspect 1.5 and zNear 0.1, top is about 0.0577 and right about
		// 0.0866.
		float top = (float)((double)(float)(Math.Tan(fovy * 3.1415927410125732 / 360.0)) * (double)zNear);
		float bottom = -top;
		// glFrustumf multiplies the current matrix, so the caller must select and reset the
		// projection matrix first, as ConfigureRenderState does.
		Module1.glFrustumf((float)((double)bottom * (double)aspect), (float)((double)top * (double)aspect), bottom, top, zNear, zFar);
	}

	/// <summary>
	/// Creates the 20-byte renderer on first call. Int 0 caches the bound texture name and starts
	/// at -1, so the first BindTextureIfChanged call for any other name rebinds. Byte 4 = 1 selects
	/// linear filtering there. Int 2 is the orientation read by ApplyScreenScale and
	/// ResetScreenProjection; it starts at 0, which adds no rotation.
	/// </summary>
	internal unsafe static JRenderer* GetRenderer()
	{
		if (RendererInstance == null)
		{
			JRenderer* memory = (JRenderer*)@new(20u);
			bool constructed = false;
			JRenderer* result;
			try
			{
				if (memory != null)
				{
					*(int*)memory = -1;
					*((sbyte*)memory + 4) = 1;
					*((sbyte*)memory + 5) = 0;
					*((sbyte*)memory + 6) = 0;
					*((int*)memory + 2) = 0;
					result = memory;
					constructed = true;
				}
				else
				{
					result = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					delete(memory);
				}
			}
			RendererInstance = result;
			// ConfigureRenderState runs only on the call that creates the instance. Later calls
			// return the renderer without touching GL state.
			Module1.ConfigureRenderState(result);
		}
		return(RendererInstance);
	}

	/// <summary>
	/// Sets a fixed 480x320 viewport and scissor box and the base GL state. This includes the
	/// nicest perspective-correction hint, smooth shading, dithering off and a black clear colour.
	/// It also enables vertex and texture-coordinate arrays, 2D texturing, blending with source
	/// alpha and one minus source alpha, and the scissor test.
	/// </summary>
	internal unsafe static void ConfigureRenderState(JRenderer* _this)
	{
		Module1.glViewport(0, 0, 480, 320);
		Module1.glScissor(0, 0, 480, 320);
		Module1.glMatrixMode(5888u);
		Module1.glLoadIdentity();
		Module1.glHint(3152u, 4353u);
		Module1.glShadeModel(7425u);
		Module1.glDisable(3024u);
		Module1.glClearColor(0f, 0f, 0f, 0f);
		Module1.glEnableClientState(32884u);
		Module1.glEnableClientState(32888u);
		Module1.glEnable(3553u);
		Module1.glEnable(3042u);
		Module1.glBlendFunc(770u, 771u);
		Module1.glEnable(3089u);
		// The projection gets a 60 degree perspective with aspect 1.5, which is 480/320. GL is
		// left in projection matrix mode after this call. Floats 3 and 4 of the renderer are reset
		// to zero, as in ApplyScreenScale and ResetScreenProjection.
		Module1.glMatrixMode(5889u);
		Module1.glLoadIdentity();
		Module1.SetPerspective(60f, 1.5f, 0.1f, 1000f);
		*((float*)_this + 3) = 0f;
		*((float*)_this + 4) = 0f;
	}

	/// <summary>
	/// percentage must be non-zero. Example: 0.5 gives a 960x640 view from (-240,-160) to
	/// (720,480), which zooms out around the screen centre. The bounds are also kept in ProjectionMinX, ProjectionMinY,
	/// ProjectionMaxX and ProjectionMaxY.
	/// </summary>
	internal unsafe static void ApplyScreenScale(JRenderer* _this, float percentage)
	{
		Module1.JRenderer_Flush(_this);
		// Example with percentage 2: scale is 0.5, giving a 240x160 view from (120, 80) to (360,
		// 240), a zoom in around the screen centre.
		float scale = (float)(1.0 / percentage);
		double viewWidth = scale * (double)(480);
		float minX = (float)((viewWidth - 480.0) * -0.5);
		double viewHeight = scale * (double)(320);
		float minY = (float)((viewHeight - 320.0) * -0.5);
		Module1.glMatrixMode(5889u);
		Module1.glLoadIdentity();
		*((float*)_this + 3) = 0f;
		*((float*)_this + 4) = 0f;
		ProjectionMinX = minX;
		ProjectionMinY = minY;
		ProjectionMaxX = (float)((double)minX + viewWidth);
		ProjectionMaxY = (float)((double)minY + viewHeight);
		// The depth range of 0 to 100 matches ResetScreenProjection and SetViewportSize.
		Module1.glOrthof(minX, ProjectionMaxX, minY, ProjectionMaxY, 0f, 100f);
		Module1.glMatrixMode(5888u);
		Module1.glLoadIdentity();
		// Orientation 1 applies a translation to (160, 320) followed by a -90 degree turn about z.
		// Orientation 2 translates to (320, 0) and turns 90 degrees, and orientation 3 translates
		// to (480, 320) and turns 180 degrees. Any other value leaves the modelview at identity.
		// These offsets use the fixed 480x320 size, not the scaled bounds.
		int orientation = *((int*)_this + 2);
		if (orientation != 1)
		{
			if (orientation != 2)
			{
				if (orientation == 3)
				{
					Module1.glTranslatef(480f, 320f, 0f);
					Module1.glRotatef(180f, 0f, 0f, 1f);
				}
			}
			else
			{
				Module1.glTranslatef(320f, 0f, 0f);
				Module1.glRotatef(90f, 0f, 0f, 1f);
			}
		}
		else
		{
			Module1.glTranslatef(160f, 320f, 0f);
			Module1.glRotatef(-90f, 0f, 0f, 1f);
		}
	}

	/// <summary>
	/// Returns to an unscaled 480x320 orthographic projection and 2D state, then applies the same
	/// orientation transform as ApplyScreenScale. It does not update ProjectionMinX,
	/// ProjectionMinY, ProjectionMaxX or ProjectionMaxY, so they keep the last scaled values.
	/// </summary>
	internal unsafe static void ResetScreenProjection(JRenderer* _this)
	{
		Module1.JRenderer_Flush(_this);
		Module1.glViewport(0, 0, 480, 320);
		Module1.glMatrixMode(5889u);
		Module1.glLoadIdentity();
		Module1.glOrthof(0f, 480f, 0f, 320f, 0f, 100f);
		Module1.glMatrixMode(5888u);
		Module1.glLoadIdentity();
		*((float*)_this + 3) = 0f;
		*((float*)_this + 4) = 0f;
		Module1.glEnable(3042u);
		Module1.glEnable(3553u);
		// Face culling, depth testing and lighting are turned off and the normal array is
		// disabled, while blending and 2D texturing stay on.
		Module1.glDisable(2884u);
		Module1.glDisable(2929u);
		Module1.glDisable(2896u);
		Module1.glDisableClientState(32885u);
		int orientation = *((int*)_this + 2);
		if (orientation != 1)
		{
			if (orientation != 2)
			{
				if (orientation == 3)
				{
					Module1.glTranslatef(480f, 320f, 0f);
					Module1.glRotatef(180f, 0f, 0f, 1f);
				}
			}
			else
			{
				Module1.glTranslatef(320f, 0f, 0f);
				Module1.glRotatef(90f, 0f, 0f, 1f);
			}
		}
		else
		{
			Module1.glTranslatef(160f, 320f, 0f);
			Module1.glRotatef(-90f, 0f, 0f, 1f);
		}
	}

	/// <summary>
	/// Int 4 of the texture is its GL texture name, and nothing happens when it equals the name
	/// cached in int 0 of the renderer. Otherwise pending work is flushed first, so geometry
	/// already queued is drawn with the old texture; then the new name is bound and cached.
	/// </summary>
	internal unsafe static void BindTextureIfChanged(JRenderer* _this, JTexture* texture)
	{
		if (*(int*)_this != *((int*)texture + 4))
		{
			Module1.JRenderer_Flush(_this);
			Module1.glBindTexture(3553u, (uint)(*((int*)texture + 4)));
			*(int*)_this = *((int*)texture + 4);
			// Byte 4 of the renderer selects linear filtering when nonzero and nearest when zero,
			// for both minification and magnification. The filter is set on each rebind, so a
			// change to byte 4 takes effect at the next texture change.
			if (*((byte*)_this + 4) != 0)
			{
				Module1.glTexParameteri(3553u, 10241u, 9729);
				Module1.glTexParameteri(3553u, 10240u, 9729);
			}
			else
			{
				Module1.glTexParameteri(3553u, 10241u, 9728);
				Module1.glTexParameteri(3553u, 10240u, 9728);
			}
		}
	}

	/// <summary>
	/// Works like ResetScreenProjection but for any size: the viewport, scissor box and
	/// orthographic projection all span width by height, so 1024x768 maps one unit to one pixel. No
	/// orientation transform is applied, and floats 3 and 4 and the projection bounds are left
	/// unchanged.
	/// </summary>
	internal unsafe static void SetViewportSize(JRenderer* _this, int width, int height)
	{
		Module1.JRenderer_Flush(_this);
		Module1.glViewport(0, 0, width, height);
		Module1.glScissor(0, 0, width, height);
		Module1.glMatrixMode(5889u);
		Module1.glLoadIdentity();
		Module1.glOrthof(0f, (float)width, 0f, (float)height, 0f, 100f);
		Module1.glMatrixMode(5888u);
		Module1.glLoadIdentity();
		Module1.glEnable(3042u);
		Module1.glEnable(3553u);
		Module1.glDisable(2884u);
		Module1.glDisable(2929u);
		Module1.glDisable(2896u);
		Module1.glDisableClientState(32885u);
	}

	/// <summary>
	/// Builds the 420-byte block through JResourceManager_Construct once and stores the result,
	/// following the same pattern as GetParticleSystemInstance.
	/// </summary>
	internal unsafe static JResourceManager* GetResourceManager()
	{
		if (ResourceManagerInstance == null)
		{
			JResourceManager* memory = (JResourceManager*)@new(420u);
			bool constructed = false;
			JResourceManager* result;
			try
			{
				if (memory != null)
				{
					result = Module1.JResourceManager_Construct(memory);
					constructed = true;
				}
				else
				{
					result = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					delete(memory);
				}
			}
			ResourceManagerInstance = result;
		}
		return(ResourceManagerInstance);
	}

	/// <summary>
	/// Same begin-iterator construction and check as CreateParticleIterator, for texture vectors.
	/// </summary>
	internal unsafe static std.JTexturePointerVectorIterator* CreateTextureIterator(std.JTexturePointerVector* _this, std.JTexturePointerVectorIterator* result)
	{
		int first = *((int*)_this + 3);
		*(int*)result = 0;
		if ((uint)first > (uint)(*((int*)_this + 4)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)_this;
		*((int*)result + 1) = first;
		return(result);
	}

	/// <summary>
	/// Same end-iterator construction and check as ParticleVector_End, for texture vectors.
	/// </summary>
	internal unsafe static std.JTexturePointerVectorIterator* CreateTextureEndIterator(std.JTexturePointerVector* _this, std.JTexturePointerVectorIterator* result)
	{
		int last = *((int*)_this + 4);
		*(int*)result = 0;
		if ((uint)(*((int*)_this + 3)) > (uint)last)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)_this;
		*((int*)result + 1) = last;
		return(result);
	}

	/// <summary>
	/// The end iterator points at the node held in int 6 of the map, the same node that
	/// GetMapRootLink and GetMapLastLink read. Int 0 of the result takes int 0 of the map.
	/// </summary>
	internal unsafe static std.ResourceNameMap.iterator* CreateMapEndIterator(std.ResourceNameMap* _this, std.ResourceNameMap.iterator* result)
	{
		*((int*)result + 1) = *((int*)_this + 6);
		*(int*)result = *(int*)_this;
		return(result);
	}

	/// <summary>
	/// Both iterators must carry the same non-null int 0; otherwise the CRT invalid-parameter
	/// handler runs before the comparison. Equality is then decided by the node pointers in int 1
	/// alone.
	/// </summary>
	internal unsafe static bool AreIteratorsEqual(std.ResourceNameMap.const_iterator* _this, std.ResourceNameMap.const_iterator* _Right)
	{
		uint container = (uint)(*(int*)_this);
		int hasContainer;
		if (container == 0u)
		{
			hasContainer = 0;
		}
		else
		{
			hasContainer = 1;
		}
		if (hasContainer == 0 || (uint)(*(int*)_Right) != container)
		{
			_invalid_parameter_noinfo();
		}
		return(*((int*)_this + 1) == *((int*)_Right + 1));
	}

	internal unsafe static void ReleaseJTexturePointerVectorStorage(std.JTexturePointerVectorAuxBase* _this)
	{
		delete((void*)(*(int*)_this));
	}

	/// <summary>
	/// Destructs only the string at the start of the value, which is the map key, through
	/// StringDestruct.
	/// </summary>
	internal unsafe static void DestroyNodeValue(std.ResourceNameMapValue* _this)
	{
		Module1.StringDestruct((std.basic_string*)_this);
	}

	internal unsafe static void ReleaseQaStorage(std.qa* _this)
	{
		delete((void*)(*(int*)_this));
	}

	internal unsafe static void ReleaseJSpritePointerVectorStorage(std.JSpritePointerVectorAuxBase* _this)
	{
		delete((void*)(*(int*)_this));
	}

	internal unsafe static JTexture** FillTexturePointers(std.JTexturePointerVector* _this, JTexture** _Ptr, uint _Count, JTexture** _Val)
	{
		JTexture** slot = _Ptr;
		uint remaining = _Count;
		if (_Count > 0u)
		{
			do
			{
				*(int*)slot = *(int*)_Val;
				remaining -= 1u;
				slot = (JTexture**)((byte*)slot + 4);
			}
			while (remaining != 0u);
		}
		return((JTexture**)((byte*)_Ptr + _Count * 4u));
	}

	internal unsafe static void FreeTexturePointers(std.JTexturePointerAllocator* _this, JTexture** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// The value sits 12 bytes into the node, after the links at bytes 0, 4 and 8.
	/// </summary>
	internal unsafe static std.basic_string* GetNodeValue(std.ResourceNameMapNodeBase._Node* _Pnode)
	{
		return((std.basic_string*)((byte*)_Pnode + 12));
	}

	/// <summary>
	/// Frees a subtree node by node. For each node it recurses into the right child at int 2, steps
	/// to the left child at int 0, destructs the key string at byte 12 and deletes the node. It
	/// stops at a node whose byte 45 is nonzero. Right-child chains are handled by recursion and
	/// left chains by the loop. If _Rootnode already has byte 45 set, nothing is freed.
	/// </summary>
	internal unsafe static void DestroyTree(std.ResourceNameMap* _this, std.ResourceNameMapNodeBase._Node* _Rootnode)
	{
		std.ResourceNameMapNodeBase._Node* _Pnode = _Rootnode;
		if (*((sbyte*)_Rootnode + 45) == 0)
		{
			do
			{
				Module1.DestroyTree(_this, (std.ResourceNameMapNodeBase._Node*)(*((int*)_Pnode + 2)));
				// The left child is read before the node is deleted, so the loop can continue
				// after the delete.
				_Pnode = (std.ResourceNameMapNodeBase._Node*)(*(int*)_Pnode);
				std.ResourceNameMapValue* nodeValue = (std.ResourceNameMapValue*)((byte*)_Rootnode + 12);
				Module1.StringDestruct((std.basic_string*)nodeValue);
				delete(_Rootnode);
				_Rootnode = _Pnode;
			}
			while (*((sbyte*)_Pnode + 45) == 0);
		}
	}

	/// <summary>
	/// Offsets +4 and +8 of the int 6 node match the parent and right links of GetMapNodeParentLink
	/// and GetMapNodeRightLink. This method reads +8, and GetMapRootLink reads +4.
	/// </summary>
	internal unsafe static std.ResourceNameMapNodeBase._Node** GetMapLastLink(std.ResourceNameMap* _this)
	{
		return((std.ResourceNameMapNodeBase._Node**)(*((int*)_this + 6) + 8));
	}

	internal unsafe static std.ResourceNameMapNodeBase._Node** GetMapRootLink(std.ResourceNameMap* _this)
	{
		return((std.ResourceNameMapNodeBase._Node**)(*((int*)_this + 6) + 4));
	}

	/// <summary>
	/// Same fill as FillParticlePointers, over sprite pointer slots.
	/// </summary>
	internal unsafe static JSprite** FillSpritePointers(std.JSpritePointerVector* _this, JSprite** _Ptr, uint _Count, JSprite** _Val)
	{
		JSprite** slot = _Ptr;
		uint remaining = _Count;
		if (_Count > 0u)
		{
			do
			{
				*(int*)slot = *(int*)_Val;
				remaining -= 1u;
				slot = (JSprite**)((byte*)slot + 4);
			}
			while (remaining != 0u);
		}
		return((JSprite**)((byte*)_Ptr + _Count * 4u));
	}

	internal unsafe static std.ResourceNameMapNodeBase._Node* GetIteratorNode(std.ResourceNameMap.const_iterator* _this)
	{
		return((std.ResourceNameMapNodeBase._Node*)(*((int*)_this + 1)));
	}

	/// <summary>
	/// Byte 45 is the flag at which DestroyTree stops its walk.
	/// </summary>
	internal unsafe static sbyte* GetNodeIsNilFlag(std.ResourceNameMapNodeBase._Node* _Pnode)
	{
		return((sbyte*)_Pnode + 45);
	}

	internal unsafe static std.ResourceNameMapNodeBase._Node** GetMapNodeLeftLink(std.ResourceNameMapNodeBase._Node* _Pnode)
	{
		return((std.ResourceNameMapNodeBase._Node**)_Pnode);
	}

	internal unsafe static std.ResourceNameMapNodeBase._Node** GetMapNodeParentLink(std.ResourceNameMapNodeBase._Node* _Pnode)
	{
		return((std.ResourceNameMapNodeBase._Node**)((byte*)_Pnode + 4));
	}

	internal unsafe static std.ResourceNameMapNodeBase._Node** GetMapNodeRightLink(std.ResourceNameMapNodeBase._Node* _Pnode)
	{
		return((std.ResourceNameMapNodeBase._Node**)((byte*)_Pnode + 8));
	}

	/// <summary>
	/// The key is the first member of the value, so the value pointer doubles as the key pointer.
	/// </summary>
	internal unsafe static std.basic_string* GetMapValueKey(std.ResourceNameMapValue* _Val)
	{
		return((std.basic_string*)_Val);
	}

	/// <summary>
	/// The count is not used; the node is released with delete.
	/// </summary>
	internal unsafe static void FreeMapNodes(std.ResourceNameMapNodeAllocator* _this, std.ResourceNameMapNodeBase._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Destructs the same key string as DestroyNodeValue, finding it from the node at byte 12. The
	/// node memory itself is not freed here.
	/// </summary>
	internal unsafe static void DestroyNodeValueAt(std.ResourceNameMapNodeAllocator* _this, std.ResourceNameMapNodeBase._Node* _Ptr)
	{
		std.ResourceNameMapValue* nodeValue = (std.ResourceNameMapValue*)((byte*)_Ptr + 12);
		Module1.StringDestruct((std.basic_string*)nodeValue);
	}

	internal unsafe static void FreeSpritePointers(std.JSpritePointerAllocator* _this, JSprite** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Returns the same iterator after ResourceNameMapIterator_Inc moves it, so the call can be
	/// used inside an expression.
	/// </summary>
	internal unsafe static std.ResourceNameMap.const_iterator* IncrementIterator(std.ResourceNameMap.const_iterator* _this)
	{
		Module1.ResourceNameMapIterator_Inc(_this);
		return(_this);
	}

	/// <summary>
	/// Same as IncrementIterator, but the iterator is moved through ResourceNameMapIterator_Dec.
	/// </summary>
	internal unsafe static std.ResourceNameMap.const_iterator* DecrementIterator(std.ResourceNameMap.const_iterator* _this)
	{
		Module1.ResourceNameMapIterator_Dec(_this);
		return(_this);
	}

	/// <summary>
	/// Byte 44 is next to the byte 45 flag that DestroyTree checks.
	/// </summary>
	internal unsafe static sbyte* GetNodeColorFlag(std.ResourceNameMapNodeBase._Node* _Pnode)
	{
		return((sbyte*)_Pnode + 44);
	}

	/// <summary>
	/// Forward range copy over texture pointers, as in CopyPlayerRangeForward.
	/// </summary>
	internal unsafe static JTexture** MoveTexturesForward(std.JTexturePointerVector* _this, JTexture** _First, JTexture** _Last, JTexture** _Ptr)
	{
		int byteCount;
		uint count = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		byteCount = (int)count * 4;
		byte* end = (byte*)_Ptr + byteCount;
		if (count > 0u)
		{
			memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return((JTexture**)end);
	}

	/// <summary>
	/// Copy ending at _Dest over texture pointers, as in CopyPlayerRangeBackward.
	/// </summary>
	internal unsafe static JTexture** MoveTexturesBackward(JTexture** _First, JTexture** _Last, JTexture** _Dest)
	{
		int byteCount;
		int count = (int)((byte*)_Last - (byte*)_First) >> 2;
		JTexture** start;
		byteCount = count * 4;
		start = (JTexture**)((byte*)_Dest - byteCount);
		if (count > 0)
		{
			memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return(start);
	}

	/// <summary>
	/// Forward range copy over sprite pointers, as in CopyPlayerRangeForward.
	/// </summary>
	internal unsafe static JSprite** MoveSpritesForward(std.JSpritePointerVector* _this, JSprite** _First, JSprite** _Last, JSprite** _Ptr)
	{
		int byteCount;
		uint count = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		byteCount = (int)count * 4;
		byte* end = (byte*)_Ptr + byteCount;
		if (count > 0u)
		{
			memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return((JSprite**)end);
	}

	/// <summary>
	/// Copy ending at _Dest over sprite pointers, as in CopyPlayerRangeBackward.
	/// </summary>
	internal unsafe static JSprite** MoveSpritesBackward(JSprite** _First, JSprite** _Last, JSprite** _Dest)
	{
		int byteCount;
		int count = (int)((byte*)_Last - (byte*)_First) >> 2;
		JSprite** start;
		byteCount = count * 4;
		start = (JSprite**)((byte*)_Dest - byteCount);
		if (count > 0)
		{
			memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return(start);
	}
}
