using System;

partial class Module1
{
	// Functions:

	internal unsafe static Player** CopyPlayerRangeForward(std.PlayerPointerVector* _this, Player** _First, Player** _Last, Player** _Ptr)
	{
		// The range length is counted in 4-byte pointers. memmove_s allows overlapping ranges.
		// Returns one past the last element written, or _Ptr when the range is empty.
		int num;
		uint num2 = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		num = (int)num2 * 4;
		byte* end = (byte*)_Ptr + num;
		if (num2 > 0u)
		{
			memmove_s((void*)_Ptr, (uint)num, (void*)_First, (uint)num);
		}
		return((Player**)end);
	}

	/// <summary>
	/// Copies into the block that ends at _Dest and returns its start. An empty range returns _Dest
	/// unchanged.
	/// </summary>
	internal unsafe static Player** CopyPlayerRangeBackward(Player** _First, Player** _Last, Player** _Dest)
	{
		int num;
		int num2 = (int)((byte*)_Last - (byte*)_First) >> 2;
		Player** ptr;
		num = num2 * 4;
		ptr = (Player**)((byte*)_Dest - num);
		if (num2 > 0)
		{
			memmove_s((void*)ptr, (uint)num, (void*)_First, (uint)num);
		}
		return(ptr);
	}

	/// <summary>
	/// Sends only when both the host (int 1) and the peer (int 2) are set, always on channel 0.
	/// </summary>
	internal unsafe static void SendNetworkPacket(NetworkManager* networkManager, byte* buffer, uint length, ENetPacketFlag packetFlag)
	{
		if (*((int*)networkManager + 1) != 0 && *((int*)networkManager + 2) != 0)
		{
			_ENetPacket* eNetPacket = enet_packet_create((void*)buffer, length, (uint)packetFlag);
			enet_peer_send((_ENetPeer*)(*((int*)networkManager + 2)), 0, eNetPacket);
			// The host field at byte 40 gets the current timeGetTime minus ENetTimeBase before enet_protocol_send_outgoing_commands runs.
			_ENetHost* eNetHost = (_ENetHost*)(*((int*)networkManager + 1));
			*(int*)((byte*)eNetHost + 40) = (int)(timeGetTime() - ENetTimeBase);
			enet_protocol_send_outgoing_commands(eNetHost, 0, 0);
		}
	}

	/// <summary>
	/// Lazily creates the single file holder: int 0 is the C file handle and int 1 is the length.
	/// The finally block frees the allocation only if an exception escapes before flag is set. A
	/// null allocation leaves FileSystemInstance null, so the next call tries again.
	/// </summary>
	internal unsafe static JFileSystem* GetFileHandleInstance()
	{
		if (FileSystemInstance == null)
		{
			JFileSystem* ptr = (JFileSystem*)@new(8u);
			bool flag = false;
			JFileSystem* result;
			try
			{
				if (ptr != null)
				{
					*(int*)ptr = 0;
					*((int*)ptr + 1) = 0;
					result = ptr;
					flag = true;
				}
				else
				{
					result = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr);
				}
			}
			FileSystemInstance = result;
		}
		return(FileSystemInstance);
	}

	internal unsafe static int ReadFileData(JFileSystem* fileSystem, void* buffer, int size)
	{
		return((int)fread(buffer, 1u, (uint)size, (uint)(*(int*)fileSystem)));
	}

	internal unsafe static int GetFileLength(JFileSystem* fileSystem)
	{
		return(*((int*)fileSystem + 1));
	}

	/// <summary>
	/// Clearing both fields makes a second close a no-op.
	/// </summary>
	internal unsafe static void CloseFileHandle(JFileSystem* fileSystem)
	{
		uint num = (uint)(*(int*)fileSystem);
		if (num != 0u)
		{
			fclose(num);
			*(int*)fileSystem = 0;
			*((int*)fileSystem + 1) = 0;
		}
	}

	/// <summary>
	/// Curve layout in floats: [0] current value, [1] segment target, [2] slope per time unit, [3]
	/// time left in segment, int [4] key count, int [5] next key index, [6..13] key times, [14..21]
	/// key values, [22] time scale.
	/// </summary>
	internal unsafe static void ResetParticleCurve(JParticleData* data)
	{
		*((int*)data + 5) = 0;
		*((float*)data + 2) = 0f;
		*((float*)data + 3) = 0f;
		int num = *((int*)data + 4);
		// With no keys the value is left as is and the slope stays 0. With one key the value holds
		// at that key.
		if (num > 0)
		{
			*(float*)data = *((float*)data + 14);
			*((int*)data + 5) = 1;
			// With two or more keys the first segment runs to key 1. Example: keys (0,10) and
			// (2,30) with scale 1 give duration 2, target 30 and slope 10, so after dt 0.5 the
			// value is 15.
			if (1 < num)
			{
				*((float*)data + 3) = (float)((double)(*((float*)data + 7)) * (double)(*((float*)data + 22)) - (double)(*((float*)data + 6)) * (double)(*((float*)data + 22)));
				float num2 = *((float*)data + 15);
				*((float*)data + 1) = num2;
				*((float*)data + 2) = (float)(((double)num2 - (double)(*(float*)data)) / *((float*)data + 3));
				*((int*)data + 5) = 2;
			}
		}
	}

	internal unsafe static void AddParticleCurveKey(JParticleData* data, float keyTime, float keyValue)
	{
		// At most 8 keys are kept and extra calls are ignored. Keys must be added in ascending
		// time order, since segment durations are differences of consecutive times.
		int num = *((int*)data + 4);
		if (num < 8)
		{
			*((float*)data + num + 6) = keyTime;
			*((float*)data + *((int*)data + 4) + 14) = keyValue;
			*((int*)data + 4) = *((int*)data + 4) + 1;
		}
	}

	internal unsafe static void UpdateParticleCurve(JParticleData* data, float dt)
	{
		int num;
		float num2 = (float)((double)dt * (double)(*((float*)data + 2)) + (double)(*(float*)data));
		*(float*)data = num2;
		// Clamp in the direction of travel so a large dt never carries the value past the segment
		// target.
		if (*((float*)data + 2) < 0f)
		{
			if ((double)num2 < (double)(*((float*)data + 1)))
			{
				*(float*)data = *((float*)data + 1);
			}
		}
		else if (*((float*)data + 2) > 0f && (double)num2 > (double)(*((float*)data + 1)))
		{
			*(float*)data = *((float*)data + 1);
		}
		float num3;
		float num4 = (float)((double)(*((float*)data + 3)) - (double)dt);
		*((float*)data + 3) = num4;
		if (num4 <= 0f)
		{
			num = *((int*)data + 5);
			// Each new segment starts from the current value, not the stored key value, so any
			// overshoot or lag from the previous step is absorbed into the new slope. Leftover
			// negative time is dropped, because the new duration overwrites it.
			if (num < *((int*)data + 4))
			{
				*((float*)data + 3) = (float)((double)(*((float*)data + num + 6)) * (double)(*((float*)data + 22)) - (double)(*((float*)data + num + 5)) * (double)(*((float*)data + 22)));
				num3 = *((float*)data + num + 14);
				*((float*)data + 1) = num3;
				*((float*)data + 2) = (float)(((double)num3 - (double)(*(float*)data)) / *((float*)data + 3));
				*((int*)data + 5) = num + 1;
			}
			else
			{
				*((float*)data + 2) = 0f;
			}
		}
	}

	/// <summary>
	/// Does nothing when the particle has no quad. One product of floats 33 and 8 is passed as both
	/// the x and the y scale.
	/// </summary>
	internal unsafe static void RenderParticle(JParticle* particle)
	{
		if (*((int*)particle + 3) != 0)
		{
			JQuad* jQuad = (JQuad*)(*((int*)particle + 3));
			*((float*)jQuad + 5) = *((float*)particle + 102);
			*((float*)jQuad + 7) = *((float*)particle + 125);
			*((float*)jQuad + 6) = *((float*)particle + 148);
			*((float*)jQuad + 8) = *((float*)particle + 79);
			float num = (float)((double)(*((float*)particle + 33)) * (double)(*((float*)particle + 8)));
			JRenderer_RenderQuad(ParticleRenderer, (JQuad*)(*((int*)particle + 3)), *((float*)particle + 1), *((float*)particle + 2), *((float*)particle + 56), num, num);
		}
	}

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
	/// Slots are nulled after deletion so a repeated call never deletes an emitter twice. The count
	/// at int 5 is not changed.
	/// </summary>
	internal unsafe static void ReleaseEffectEmitters(JParticleEffect* _this)
	{
		int i = 0;
		if (i < *((int*)_this + 5))
		{
			int* ptr = (int*)((byte*)_this + 24);
			do
			{
				JParticleEmitter* jParticleEmitter = (JParticleEmitter*)(*ptr);
				if (jParticleEmitter != null)
				{
					Module1.JParticleEmitter_Destruct(jParticleEmitter);
					delete(jParticleEmitter);
					*ptr = 0;
				}
				i++;
				ptr++;
			}
			while (i < *((int*)_this + 5));
		}
	}

	/// <summary>
	/// Returns true for an effect with no emitters. An emitter counts as finished when byte 1085
	/// and int 274 are both zero.
	/// </summary>
	internal unsafe static bool AreAllEmittersFinished(JParticleEffect* _this)
	{
		uint num;
		bool flag = true;
		int num2 = *((int*)_this + 5);
		if (0 < num2)
		{
			int* ptr = (int*)((byte*)_this + 24);
			num = (uint)num2;
			do
			{
				JParticleEmitter* ptr2 = (JParticleEmitter*)(*ptr);
				int num3;
				if ((*((byte*)ptr2 + 1085) == 0 && *((int*)ptr2 + 274) == 0))
				{
					num3 = 1;
				}
				else
				{
					num3 = 0;
				}
				if (num3 == 0)
				{
					flag = false;
				}
				ptr++;
				num -= 1u;
			}
			while (num > 0u);
		}
		return(flag);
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
			int* ptr = (int*)((byte*)_this + 24);
			do
			{
				JParticleEmitter* jParticleEmitter = (JParticleEmitter*)(*ptr);
				*((sbyte*)jParticleEmitter + 1085) = 1;
				*((int*)jParticleEmitter + 274) = 0;
				*((int*)jParticleEmitter + 273) = *((int*)jParticleEmitter + 269);
				Module1.ResetParticleCurve((JParticleData*)((byte*)jParticleEmitter + 16));
				*((float*)jParticleEmitter + 272) = 0f;
				int num = (int)(double)(*((float*)jParticleEmitter + 4));
				if (num > 0)
				{
					Module1.JParticleEmitter_EmitParticles(jParticleEmitter, num);
				}
				i++;
				ptr++;
			}
			while (i < *((int*)_this + 5));
		}
	}

	/// <summary>
	/// Same rearm as in StartParticleEffect, without setting the emitter's active flag. The curve
	/// sits at byte 16, so its float 0 is the emitter's float 4.
	/// </summary>
	internal unsafe static void RestartEmitter(JParticleEmitter* _this)
	{
		JParticleEmitter* ptr = (JParticleEmitter*)((byte*)_this + 16);
		Module1.ResetParticleCurve((JParticleData*)ptr);
		*((float*)_this + 272) = 0f;
		int num = (int)(double)(*((float*)ptr));
		if (num > 0)
		{
			Module1.JParticleEmitter_EmitParticles(_this, num);
		}
	}

	/// <summary>
	/// Also sets the quad's hot spot to its centre, which changes the quad for every other user of
	/// it.
	/// </summary>
	internal unsafe static void SetEmitterQuad(JParticleEmitter* _this, JQuad* quad)
	{
		*((int*)_this + 1) = (int)quad;
		*((float*)quad + 13) = *((float*)quad + 11) * 0.5f;
		*((float*)quad + 14) = *((float*)quad + 12) * 0.5f;
	}

	internal unsafe static void SetEmitterEnabled(JParticleEmitter* _this, bool flag)
	{
		*((byte*)_this + 1112) = (byte)(flag ? 1 : 0);
	}

	internal unsafe static void ReleaseJParticlePointerVectorStorage(std.JParticlePointerVectorAuxBase* _this)
	{
		delete((void*)(*(int*)_this));
	}

	internal unsafe static void ReleaseJQuadPointerVectorStorage(std.JQuadPointerVectorAuxBase* _this)
	{
		delete((void*)(*(int*)_this));
	}

	/// <summary>
	/// Binds the iterator to this container with the pointer at int 3. When int 3 is past int 4,
	/// the CRT invalid-parameter handler is called.
	/// </summary>
	internal unsafe static std.JParticlePointerVectorIterator* CreateParticleIterator(std.JParticlePointerVector* _this, std.JParticlePointerVectorIterator* result)
	{
		int num = *((int*)_this + 3);
		*(int*)result = 0;
		if (((uint)num > (uint)(*((int*)_this + 4))))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)_this;
		*((int*)result + 1) = num;
		return(result);
	}

	internal unsafe static std.JParticlePointerVectorIterator* ParticleVector_End(std.JParticlePointerVector* _this, std.JParticlePointerVectorIterator* result)
	{
		int num = *((int*)_this + 4);
		*(int*)result = 0;
		if ((uint)(*((int*)_this + 3)) > (uint)num)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)_this;
		*((int*)result + 1) = num;
		return(result);
	}

	/// <summary>
	/// Writes _Count copies of *_Val and returns one past the last slot written. A zero count
	/// returns _Ptr.
	/// </summary>
	internal unsafe static JParticle** FillParticlePointers(std.JParticlePointerVector* _this, JParticle** _Ptr, uint _Count, JParticle** _Val)
	{
		JParticle** ptr = _Ptr;
		uint num = _Count;
		if (_Count > 0u)
		{
			do
			{
				*(int*)ptr = *(int*)_Val;
				num -= 1u;
				ptr = (JParticle**)((byte*)ptr + 4);
			}
			while (num != 0u);
		}
		return((JParticle**)((byte*)_Ptr + _Count * 4u));
	}

	internal unsafe static void FreeParticlePointers(std.JParticlePointerAllocator* _this, JParticle** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static std.JQuadPointerVectorIterator* QuadVector_End(std.JQuadPointerVector* _this, std.JQuadPointerVectorIterator* result)
	{
		int num = *((int*)_this + 4);
		*(int*)result = 0;
		if ((uint)(*((int*)_this + 3)) > (uint)num)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)_this;
		*((int*)result + 1) = num;
		return(result);
	}

	internal unsafe static JQuad** FillQuadPointers(std.JQuadPointerVector* _this, JQuad** _Ptr, uint _Count, JQuad** _Val)
	{
		JQuad** ptr = _Ptr;
		uint num = _Count;
		if (_Count > 0u)
		{
			do
			{
				*(int*)ptr = *(int*)_Val;
				num -= 1u;
				ptr = (JQuad**)((byte*)ptr + 4);
			}
			while (num != 0u);
		}
		return((JQuad**)((byte*)_Ptr + _Count * 4u));
	}

	internal unsafe static std.JQuadPointerVectorIterator* QuadVector_Begin(std.JQuadPointerVector* _this, std.JQuadPointerVectorIterator* result)
	{
		int num = *((int*)_this + 3);
		*(int*)result = 0;
		if ((uint)num > (uint)(*((int*)_this + 4)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)_this;
		*((int*)result + 1) = num;
		return(result);
	}

	internal unsafe static void FreeQuadPointers(std.JQuadPointerAllocator* _this, JQuad** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static JParticle** MoveParticlesForward(std.JParticlePointerVector* _this, JParticle** _First, JParticle** _Last, JParticle** _Ptr)
	{
		int num;
		uint num2 = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		num = (int)num2 * 4;
		byte* end = (byte*)_Ptr + num;
		if (num2 > 0u)
		{
			memmove_s((void*)_Ptr, (uint)num, (void*)_First, (uint)num);
		}
		return((JParticle**)end);
	}

	internal unsafe static JParticle** MoveParticlesBackward(JParticle** _First, JParticle** _Last, JParticle** _Dest)
	{
		int num;
		int num2 = (int)((byte*)_Last - (byte*)_First) >> 2;
		JParticle** ptr;
		num = num2 * 4;
		ptr = (JParticle**)((byte*)_Dest - num);
		if (num2 > 0)
		{
			memmove_s((void*)ptr, (uint)num, (void*)_First, (uint)num);
		}
		return(ptr);
	}

	internal unsafe static JQuad** MoveQuadsForward(std.JQuadPointerVector* _this, JQuad** _First, JQuad** _Last, JQuad** _Ptr)
	{
		int num;
		uint num2 = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		num = (int)num2 * 4;
		byte* end = (byte*)_Ptr + num;
		if (num2 > 0u)
		{
			memmove_s((void*)_Ptr, (uint)num, (void*)_First, (uint)num);
		}
		return((JQuad**)end);
	}

	internal unsafe static JQuad** MoveQuadsBackward(JQuad** _First, JQuad** _Last, JQuad** _Dest)
	{
		int num;
		int num2 = (int)((byte*)_Last - (byte*)_First) >> 2;
		JQuad** ptr;
		num = num2 * 4;
		ptr = (JQuad**)((byte*)_Dest - num);
		if (num2 > 0)
		{
			memmove_s((void*)ptr, (uint)num, (void*)_First, (uint)num);
		}
		return(ptr);
	}

	/// <summary>
	/// Lazily constructs the single 32-byte particle system through JParticleSystem_Construct. A null allocation is
	/// retried on the next call.
	/// </summary>
	internal unsafe static JParticleSystem* GetParticleSystemInstance()
	{
		if (ParticleSystemInstance == null)
		{
			JParticleSystem* ptr = (JParticleSystem*)@new(32u);
			bool flag = false;
			JParticleSystem* result;
			try
			{
				if (ptr != null)
				{
					result = Module1.JParticleSystem_Construct(ptr);
					flag = true;
				}
				else
				{
					result = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr);
				}
			}
			ParticleSystemInstance = result;
		}
		return(ParticleSystemInstance);
	}

	internal unsafe static void ReleaseAuxContainer(std.AuxContainerOwner* _this)
	{
		delete((void*)(*(int*)_this));
	}

	/// <summary>
	/// The 4-byte proxy keeps a back pointer to _this. If the allocation returns null, null is
	/// stored.
	/// </summary>
	internal unsafe static std.AuxContainerOwner* AllocateAuxContainer(std.AuxContainerOwner* _this, std.pg* _Al)
	{
		void* ptr = @new(4u);
		std._Aux_cont* ptr2;
		std._Aux_cont* ptr3 = (std._Aux_cont*)ptr;
		bool flag = false;
		try
		{
			if (ptr != null)
			{
				*(int*)ptr = (int)_this;
				ptr2 = (std._Aux_cont*)ptr;
				flag = true;
			}
			else
			{
				ptr2 = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr3, ptr);
			}
		}
		*(int*)_this = (int)ptr2;
		return(_this);
	}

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
	/// The source rectangle covers the whole texture, whose width and height are its ints 0 and 1.
	/// </summary>
	internal unsafe static JQuad* InitQuad(JQuad* _this, JTexture* tex)
	{
		*(int*)_this = (int)tex;
		*((float*)_this + 9) = 0f;
		*((float*)_this + 10) = 0f;
		float num = (float)(*(int*)tex);
		*((float*)_this + 11) = num;
		float num2 = (float)(*((int*)tex + 1));
		*((float*)_this + 12) = num2;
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
		Module1.JQuad_SetTextureRect(_this, 0f, 0f, num, num2);
		return(_this);
	}

	/// <summary>
	/// The hot spot is base (16,17) plus the offset, so repeated calls do not accumulate.
	/// </summary>
	internal unsafe static void TranslateQuad(JQuad* _this, float x, float y)
	{
		*((float*)_this + 13) = (float)((double)(*((float*)_this + 16)) + (double)x);
		*((float*)_this + 14) = (float)((double)(*((float*)_this + 17)) + (double)y);
	}

	internal unsafe static void CenterQuad(JQuad* _this)
	{
		*((float*)_this + 13) = *((float*)_this + 11) * 0.5f;
		*((float*)_this + 14) = *((float*)_this + 12) * 0.5f;
	}

	/// <summary>
	/// Half-height at the near plane is tan(fovy/2)*zNear. Example: 60, 1.5 and 0.1 give about
	/// ±0.058 vertically and ±0.087 horizontally.
	/// </summary>
	internal static void SetPerspective(float fovy, float aspect, float zNear, float zFar)
	{
		float num = (float)((double)(float)(Math.Tan(fovy * 3.1415927410125732 / 360.0)) * (double)zNear);
		float num2 = -num;
		Module1.glFrustumf((float)((double)num2 * (double)aspect), (float)((double)num * (double)aspect), num2, num, zNear, zFar);
	}

	/// <summary>
	/// Lazily creates the single renderer. Starting the bound texture id at -1 makes the first
	/// BindTextureIfChanged always bind. Byte 4 starts set, so filtering defaults to linear.
	/// </summary>
	internal unsafe static JRenderer* GetRenderer()
	{
		if (RendererInstance == null)
		{
			JRenderer* ptr = (JRenderer*)@new(20u);
			bool flag = false;
			JRenderer* result;
			try
			{
				if (ptr != null)
				{
					*(int*)ptr = -1;
					*((sbyte*)ptr + 4) = 1;
					*((sbyte*)ptr + 5) = 0;
					*((sbyte*)ptr + 6) = 0;
					*((int*)ptr + 2) = 0;
					result = ptr;
					flag = true;
				}
				else
				{
					result = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr);
				}
			}
			RendererInstance = result;
			Module1.ConfigureRenderState(result);
		}
		return(RendererInstance);
	}

	/// <summary>
	/// The 480x320 viewport and scissor match the 1.5 aspect passed to SetPerspective. Blending
	/// uses GL_SRC_ALPHA / GL_ONE_MINUS_SRC_ALPHA, and vertex and texcoord arrays are enabled.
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
		float num = (float)(1.0 / percentage);
		double num2 = num * (double)(480);
		float num3 = (float)((num2 - 480.0) * -0.5);
		double num4 = num * (double)(320);
		float num5 = (float)((num4 - 320.0) * -0.5);
		Module1.glMatrixMode(5889u);
		Module1.glLoadIdentity();
		*((float*)_this + 3) = 0f;
		*((float*)_this + 4) = 0f;
		ProjectionMinX = num3;
		ProjectionMinY = num5;
		ProjectionMaxX = (float)((double)num3 + num2);
		ProjectionMaxY = (float)((double)num5 + num4);
		Module1.glOrthof(num3, ProjectionMaxX, num5, ProjectionMaxY, 0f, 100f);
		Module1.glMatrixMode(5888u);
		Module1.glLoadIdentity();
		// Orientation 1, 2 and 3 rotate the 480x320 screen by -90, 90 and 180 degrees about a
		// translated origin. Any other value keeps the identity modelview.
		int num6 = *((int*)_this + 2);
		if (num6 != 1)
		{
			if (num6 != 2)
			{
				if (num6 == 3)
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
	/// Restores a pixel-space 480x320 ortho projection with the origin at the bottom-left. Depth,
	/// culling and lighting are turned off and the orientation rotation is reapplied.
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
		Module1.glDisable(2884u);
		Module1.glDisable(2929u);
		Module1.glDisable(2896u);
		Module1.glDisableClientState(32885u);
		int num = *((int*)_this + 2);
		if (num != 1)
		{
			if (num != 2)
			{
				if (num == 3)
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
	/// The bound texture id is cached so repeated binds of the same texture skip the GL calls.
	/// Filters are set on each bind because GL texture parameters belong to the bound texture
	/// object.
	/// </summary>
	internal unsafe static void BindTextureIfChanged(JRenderer* _this, JTexture* texture)
	{
		if (*(int*)_this != *((int*)texture + 4))
		{
			Module1.JRenderer_Flush(_this);
			Module1.glBindTexture(3553u, (uint)(*((int*)texture + 4)));
			*(int*)_this = *((int*)texture + 4);
			// A non-zero byte 4 selects GL_LINEAR min/mag filtering; zero selects GL_NEAREST.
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
	/// Unlike ResetScreenProjection, no orientation rotation is applied and the offsets at floats 3
	/// and 4 are left as they are.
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

	internal unsafe static JResourceManager* GetResourceManager()
	{
		if (ResourceManagerInstance == null)
		{
			JResourceManager* ptr = (JResourceManager*)@new(420u);
			bool flag = false;
			JResourceManager* result;
			try
			{
				if (ptr != null)
				{
					result = Module1.JResourceManager_Construct(ptr);
					flag = true;
				}
				else
				{
					result = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr);
				}
			}
			ResourceManagerInstance = result;
		}
		return(ResourceManagerInstance);
	}

	internal unsafe static std.JTexturePointerVectorIterator* CreateTextureIterator(std.JTexturePointerVector* _this, std.JTexturePointerVectorIterator* result)
	{
		int num = *((int*)_this + 3);
		*(int*)result = 0;
		if ((uint)num > (uint)(*((int*)_this + 4)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)_this;
		*((int*)result + 1) = num;
		return(result);
	}

	internal unsafe static std.JTexturePointerVectorIterator* CreateTextureEndIterator(std.JTexturePointerVector* _this, std.JTexturePointerVectorIterator* result)
	{
		int num = *((int*)_this + 4);
		*(int*)result = 0;
		if ((uint)(*((int*)_this + 3)) > (uint)num)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)_this;
		*((int*)result + 1) = num;
		return(result);
	}

	internal unsafe static std.ResourceNameMap.iterator* CreateMapEndIterator(std.ResourceNameMap* _this, std.ResourceNameMap.iterator* result)
	{
		*((int*)result + 1) = *((int*)_this + 6);
		*(int*)result = *(int*)_this;
		return(result);
	}

	/// <summary>
	/// Both iterators must belong to the same non-null container, otherwise the CRT
	/// invalid-parameter handler is called. Equality then compares node pointers only.
	/// </summary>
	internal unsafe static bool AreIteratorsEqual(std.ResourceNameMap.const_iterator* _this, std.ResourceNameMap.const_iterator* _Right)
	{
		uint num = (uint)(*(int*)_this);
		int num2;
		if (num == 0u)
		{
			num2 = 0;
		}
		else
		{
			num2 = 1;
		}
		if (num2 == 0 || (uint)(*(int*)_Right) != num)
		{
			_invalid_parameter_noinfo();
		}
		return(*((int*)_this + 1) == *((int*)_Right + 1));
	}

	internal unsafe static void ReleaseJTexturePointerVectorStorage(std.JTexturePointerVectorAuxBase* _this)
	{
		delete((void*)(*(int*)_this));
	}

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
		JTexture** ptr = _Ptr;
		uint num = _Count;
		if (_Count > 0u)
		{
			do
			{
				*(int*)ptr = *(int*)_Val;
				num -= 1u;
				ptr = (JTexture**)((byte*)ptr + 4);
			}
			while (num != 0u);
		}
		return((JTexture**)((byte*)_Ptr + _Count * 4u));
	}

	internal unsafe static void FreeTexturePointers(std.JTexturePointerAllocator* _this, JTexture** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static std.basic_string* GetNodeValue(std.ResourceNameMapNodeBase._Node* _Pnode)
	{
		return((std.basic_string*)((byte*)_Pnode + 12));
	}

	/// <summary>
	/// Recurses into the subtree linked at offset 8 and walks the one at offset 0 in the loop, so
	/// recursion depth follows only one side. A node with the byte at offset 45 set ends the walk.
	/// </summary>
	internal unsafe static void DestroyTree(std.ResourceNameMap* _this, std.ResourceNameMapNodeBase._Node* _Rootnode)
	{
		std.ResourceNameMapNodeBase._Node* ptr = _Rootnode;
		if (*((sbyte*)_Rootnode + 45) == 0)
		{
			do
			{
				Module1.DestroyTree(_this, (std.ResourceNameMapNodeBase._Node*)(*((int*)ptr + 2)));
				// The next link must be read before the node is deleted. The value at offset 12 is
				// destroyed before the node memory is freed.
				ptr = (std.ResourceNameMapNodeBase._Node*)(*(int*)ptr);
				std.ResourceNameMapValue* ptr2 = (std.ResourceNameMapValue*)((byte*)_Rootnode + 12);
				Module1.StringDestruct((std.basic_string*)ptr2);
				delete(_Rootnode);
				_Rootnode = ptr;
			}
			while (*((sbyte*)ptr + 45) == 0);
		}
	}

	internal unsafe static std.ResourceNameMapNodeBase._Node** GetMapLastLink(std.ResourceNameMap* _this)
	{
		return((std.ResourceNameMapNodeBase._Node**)(*((int*)_this + 6) + 8));
	}

	internal unsafe static std.ResourceNameMapNodeBase._Node** GetMapRootLink(std.ResourceNameMap* _this)
	{
		return((std.ResourceNameMapNodeBase._Node**)(*((int*)_this + 6) + 4));
	}

	internal unsafe static JSprite** FillSpritePointers(std.JSpritePointerVector* _this, JSprite** _Ptr, uint _Count, JSprite** _Val)
	{
		JSprite** ptr = _Ptr;
		uint num = _Count;
		if (_Count > 0u)
		{
			do
			{
				*(int*)ptr = *(int*)_Val;
				num -= 1u;
				ptr = (JSprite**)((byte*)ptr + 4);
			}
			while (num != 0u);
		}
		return((JSprite**)((byte*)_Ptr + _Count * 4u));
	}

	internal unsafe static std.ResourceNameMapNodeBase._Node* GetIteratorNode(std.ResourceNameMap.const_iterator* _this)
	{
		return((std.ResourceNameMapNodeBase._Node*)(*((int*)_this + 1)));
	}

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

	internal unsafe static std.basic_string* GetMapValueKey(std.ResourceNameMapValue* _Val)
	{
		return((std.basic_string*)_Val);
	}

	internal unsafe static void FreeMapNodes(std.ResourceNameMapNodeAllocator* _this, std.ResourceNameMapNodeBase._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void DestroyNodeValueAt(std.ResourceNameMapNodeAllocator* _this, std.ResourceNameMapNodeBase._Node* _Ptr)
	{
		std.ResourceNameMapValue* ptr = (std.ResourceNameMapValue*)((byte*)_Ptr + 12);
		Module1.StringDestruct((std.basic_string*)ptr);
	}

	internal unsafe static void FreeSpritePointers(std.JSpritePointerAllocator* _this, JSprite** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static std.ResourceNameMap.const_iterator* IncrementIterator(std.ResourceNameMap.const_iterator* _this)
	{
		Module1.ResourceNameMapIterator_Inc(_this);
		return(_this);
	}

	internal unsafe static std.ResourceNameMap.const_iterator* DecrementIterator(std.ResourceNameMap.const_iterator* _this)
	{
		Module1.ResourceNameMapIterator_Dec(_this);
		return(_this);
	}

	internal unsafe static sbyte* GetNodeColorFlag(std.ResourceNameMapNodeBase._Node* _Pnode)
	{
		return((sbyte*)_Pnode + 44);
	}

	internal unsafe static JTexture** MoveTexturesForward(std.JTexturePointerVector* _this, JTexture** _First, JTexture** _Last, JTexture** _Ptr)
	{
		int num;
		uint num2 = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		num = (int)num2 * 4;
		byte* end = (byte*)_Ptr + num;
		if (num2 > 0u)
		{
			memmove_s((void*)_Ptr, (uint)num, (void*)_First, (uint)num);
		}
		return((JTexture**)end);
	}

	internal unsafe static JTexture** MoveTexturesBackward(JTexture** _First, JTexture** _Last, JTexture** _Dest)
	{
		int num;
		int num2 = (int)((byte*)_Last - (byte*)_First) >> 2;
		JTexture** ptr;
		num = num2 * 4;
		ptr = (JTexture**)((byte*)_Dest - num);
		if (num2 > 0)
		{
			memmove_s((void*)ptr, (uint)num, (void*)_First, (uint)num);
		}
		return(ptr);
	}

	internal unsafe static JSprite** MoveSpritesForward(std.JSpritePointerVector* _this, JSprite** _First, JSprite** _Last, JSprite** _Ptr)
	{
		int num;
		uint num2 = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		num = (int)num2 * 4;
		byte* end = (byte*)_Ptr + num;
		if (num2 > 0u)
		{
			memmove_s((void*)_Ptr, (uint)num, (void*)_First, (uint)num);
		}
		return((JSprite**)end);
	}

	internal unsafe static JSprite** MoveSpritesBackward(JSprite** _First, JSprite** _Last, JSprite** _Dest)
	{
		int num;
		int num2 = (int)((byte*)_Last - (byte*)_First) >> 2;
		JSprite** ptr;
		num = num2 * 4;
		ptr = (JSprite**)((byte*)_Dest - num);
		if (num2 > 0)
		{
			memmove_s((void*)ptr, (uint)num, (void*)_First, (uint)num);
		}
		return(ptr);
	}
}
