/*
 * Reads and writes fields of game objects through raw pointers at fixed offsets. It covers
 * bullets, physics bodies, the camera, characters and their renderer, and also has node, iterator
 * and comparer helpers for pointer-keyed trees of characters and bricks and for a physical-object
 * map. Bullet updates share byte 132 as a done flag. The cannon, grenade and prickly ball updates
 * clear a bit in the body's first short, and ResetBodyMotion sets that bit again.
 * UpdateBulletSounds keeps last-call state in bytes 336 and 337, so sounds fire on the call where
 * a state turns on. Camera methods share the position at floats 10 and 11 and the divisor at float
 * 12, character methods treat float 30 above zero as alive, and CharacterTargetFromAngle and
 * CharacterGetPower convert between power and target length in opposite directions.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Returns a pointer to byte 21 of the node, the nil flag, so callers can read or set it. A
	/// nonzero value marks a nil node, which is where the erase loops stop.
	/// </summary>
	internal unsafe static sbyte* BrickNodeIsNil(std.BrickTreeNodeBase._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 21;
	}

	/// <summary>
	/// Node layout shared by the brick, character and physical-object node helpers: slot 0 is the
	/// left link, slot 1 the parent, slot 2 the right link, slot 3 the stored pointer, byte 20 the
	/// color and byte 21 the nil flag.
	/// </summary>
	internal unsafe static std.BrickTreeNodeBase._Node** BrickNodeParent(std.BrickTreeNodeBase._Node* _Pnode)
	{
		return (std.BrickTreeNodeBase._Node**)_Pnode + 1;
	}

	/// <summary>
	/// The right link is slot 2, the same slot EraseBrickSubtree reads as an int when it recurses.
	/// </summary>
	internal unsafe static std.BrickTreeNodeBase._Node** BrickNodeRight(std.BrickTreeNodeBase._Node* _Pnode)
	{
		return (std.BrickTreeNodeBase._Node**)_Pnode + 2;
	}

	/// <summary>
	/// The float index is the byte offset in the name divided by four: 420 / 4 = 105. The other
	/// getters follow the same rule, with 424 giving 106, 444 giving 111 and 448 giving 112.
	/// </summary>
	internal unsafe static float GetParameterAt420(Parameter* parameter)
	{
		return *((float*)parameter + 105);
	}

	internal unsafe static float GetParameterAt424(Parameter* parameter)
	{
		return *((float*)parameter + 106);
	}

	internal unsafe static float GetParameterAt444(Parameter* parameter)
	{
		return *((float*)parameter + 111);
	}

	internal unsafe static float GetParameterAt448(Parameter* parameter)
	{
		return *((float*)parameter + 112);
	}

	/// <summary>
	/// The same byte-to-index rule holds for bullets: int 26 sits at byte 104, and floats 27 and 28
	/// sit at bytes 108 and 112.
	/// </summary>
	internal unsafe static int GetBulletIntAt104(BulletBase* bullet)
	{
		return *((int*)bullet + 26);
	}

	internal unsafe static float GetBulletFloatAt108(BulletBase* bullet)
	{
		return *((float*)bullet + 27);
	}

	internal unsafe static float GetBulletFloatAt112(BulletBase* bullet)
	{
		return *((float*)bullet + 28);
	}

	internal unsafe static void UpdateBulletSounds(BulletBase* bullet)
	{
		// A nonzero int 59 counts as flying, and byte 336 holds the previous call's flying state,
		// so the sound plays once per rise. If int 59 reads 0, 5, 5, 0, 5 over five calls, the
		// sound plays on the second and fifth.
		bool fieldIsZero = *((int*)bullet + 59) == 0;
		bool flying = !fieldIsZero;
		if (flying && *((byte*)bullet + 336) == 0)
		{
			// The kind at int 25 picks the sound. A kind without a case, such as 4 or 7, plays
			// nothing, but the latch is still updated afterwards.
			switch (*((int*)bullet + 25))
			{
			case 0:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BulletFlying);
				break;
			case 1:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BallFlying);
				break;
			case 2:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BombFlying);
				break;
			case 3:
				SoundManager_PlaySound(GetSoundManager(), SoundType.SpikeFlying);
				break;
			case 5:
				SoundManager_PlaySound(GetSoundManager(), SoundType.CannonFlying);
				break;
			case 6:
				SoundManager_PlaySound(GetSoundManager(), SoundType.GrenadeFlying);
				break;
			case 9:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BallFlying);
				break;
			case 11:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BallFlying);
				break;
			case 12:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BallFlying);
				break;
			case 13:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BallFlying);
				break;
			}
		}
		*((bool*)bullet + 336) = flying;
		// The hit latch works the same way with int 67 and byte 337. The flying latch is stored
		// first, so both sounds can play in one call when both states rise together.
		fieldIsZero = *((int*)bullet + 67) == 0;
		bool hit = !fieldIsZero;
		if (hit && *((byte*)bullet + 337) == 0)
		{
			// Hit sounds cover more kinds than flying sounds: kinds 7, 8 and 15 to 18 also play
			// here.
			switch (*((int*)bullet + 25))
			{
			case 0:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BulletHit);
				break;
			case 1:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BallHit);
				break;
			case 2:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BombHit);
				break;
			case 3:
				SoundManager_PlaySound(GetSoundManager(), SoundType.SpikeHit);
				break;
			case 5:
				SoundManager_PlaySound(GetSoundManager(), SoundType.CannonHit);
				break;
			case 6:
				SoundManager_PlaySound(GetSoundManager(), SoundType.GrenadeHit);
				break;
			case 7:
				SoundManager_PlaySound(GetSoundManager(), SoundType.NailHit);
				break;
			case 8:
				SoundManager_PlaySound(GetSoundManager(), SoundType.StickHit);
				break;
			case 9:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BallHit);
				break;
			case 11:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BallHit);
				break;
			case 12:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BallHit);
				break;
			case 13:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BallHit);
				break;
			case 15:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BrickHit);
				break;
			case 16:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BrickHit);
				break;
			case 17:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BrickHit);
				break;
			case 18:
				SoundManager_PlaySound(GetSoundManager(), SoundType.BrickHit);
				break;
			}
		}
		*((bool*)bullet + 337) = hit;
	}

	/// <summary>
	/// Copies the container's first word, used as the owner, and the word at index 6 into the
	/// iterator. PhysicalObjectIteratorEquals later relies on the owner word matching.
	/// </summary>
	internal unsafe static std.PhysicalObjectMap.iterator* MakePhysicalObjectEndIterator(std.PhysicalObjectMap* container, std.PhysicalObjectMap.iterator* result)
	{
		*((int*)result + 1) = *((int*)container + 6);
		*(int*)result = *(int*)container;
		// Returns the caller's buffer so the call can be used as an expression.
		return result;
	}

	/// <summary>
	/// Frees the block whose address is in the first word of the storage; the storage struct itself
	/// is not freed.
	/// </summary>
	internal unsafe static void FreePhysicalObjectMapStorage(std.PhysicalObjectMapAuxBase* storage)
	{
		delete((void*)(*(int*)storage));
	}

	/// <summary>
	/// Frees the block addressed by the first word, the same as FreePhysicalObjectMapStorage.
	/// </summary>
	internal unsafe static void FreeStorageEz(std.ez* storage)
	{
		delete((void*)(*(int*)storage));
	}

	/// <summary>
	/// The value slot is slot 3, after the left, parent and right links.
	/// </summary>
	internal unsafe static Character** CharacterNodeValue(std.CharacterTreeNodeBase._Node* _Pnode)
	{
		return (Character**)_Pnode + 3;
	}

	/// <summary>
	/// Frees every node under _Rootnode. Recursion handles each right subtree while the loop walks
	/// down the left links, so the recursion depth grows only with the number of right steps along
	/// a path.
	/// </summary>
	internal unsafe static void EraseCharacterSubtree(std.CharacterTree* tree, std.CharacterTreeNodeBase._Node* _Rootnode)
	{
		std.CharacterTreeNodeBase._Node* _Pnode = _Rootnode;
		// A nil root means an empty subtree, and nothing is freed.
		bool rootNotNil = *((sbyte*)_Rootnode + 21) == 0;
		if (rootNotNil)
		{
			do
			{
				EraseCharacterSubtree(tree, (std.CharacterTreeNodeBase._Node*)(*((int*)_Pnode + 2)));
				// The left link is read before the node is deleted, so the next node is known
				// without touching freed memory.
				_Pnode = (std.CharacterTreeNodeBase._Node*)(*(int*)_Pnode);
				delete((void*)_Rootnode);
				_Rootnode = _Pnode;
			}
			while (*((sbyte*)_Pnode + 21) == 0);
		}
	}

	/// <summary>
	/// Int 6 of the tree holds the head node's address. This returns the address of the head's slot
	/// 2, at byte 8.
	/// </summary>
	internal unsafe static std.CharacterTreeNodeBase._Node** CharacterTreeRightmost(std.CharacterTree* tree)
	{
		return (std.CharacterTreeNodeBase._Node**)(*((int*)tree + 6) + 8);
	}

	/// <summary>
	/// Returns the address of the same head node's slot 1, at byte 4.
	/// </summary>
	internal unsafe static std.CharacterTreeNodeBase._Node** CharacterTreeRoot(std.CharacterTree* tree)
	{
		return (std.CharacterTreeNodeBase._Node**)(*((int*)tree + 6) + 4);
	}

	/// <summary>
	/// Orders by address. Both stored pointers are compared as unsigned 32-bit values, so an
	/// address with the top bit set sorts after smaller addresses instead of counting as negative.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CharacterLess(std.CharacterPointerLess* comparer, Character** _Left, Character** _Right)
	{
		return (uint)(*(int*)_Left) < (uint)(*(int*)_Right);
	}

	internal unsafe static Brick** BrickNodeValue(std.BrickTreeNodeBase._Node* _Pnode)
	{
		return (Brick**)_Pnode + 3;
	}

	/// <summary>
	/// Works the same way as EraseCharacterSubtree, with the same layout and the same
	/// read-before-delete order.
	/// </summary>
	internal unsafe static void EraseBrickSubtree(std.BrickTree* tree, std.BrickTreeNodeBase._Node* _Rootnode)
	{
		std.BrickTreeNodeBase._Node* _Pnode = _Rootnode;
		bool rootNotNil = *((sbyte*)_Rootnode + 21) == 0;
		if (rootNotNil)
		{
			do
			{
				EraseBrickSubtree(tree, (std.BrickTreeNodeBase._Node*)(*((int*)_Pnode + 2)));
				_Pnode = (std.BrickTreeNodeBase._Node*)(*(int*)_Pnode);
				delete((void*)_Rootnode);
				_Rootnode = _Pnode;
			}
			while (*((sbyte*)_Pnode + 21) == 0);
		}
	}

	internal unsafe static std.BrickTreeNodeBase._Node** BrickTreeRightmost(std.BrickTree* tree)
	{
		return (std.BrickTreeNodeBase._Node**)(*((int*)tree + 6) + 8);
	}

	internal unsafe static std.BrickTreeNodeBase._Node** BrickTreeRoot(std.BrickTree* tree)
	{
		return (std.BrickTreeNodeBase._Node**)(*((int*)tree + 6) + 4);
	}

	/// <summary>
	/// Uses the same unsigned address order as CharacterLess.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool BrickLess(std.BrickPointerLess* comparer, Brick** _Left, Brick** _Right)
	{
		return (uint)(*(int*)_Left) < (uint)(*(int*)_Right);
	}

	/// <summary>
	/// Advances the iterator in place through PhysicalObjectMapIterator_Inc and returns it, in
	/// prefix-increment style.
	/// </summary>
	internal unsafe static std.PhysicalObjectMap.const_iterator* PreIncrementPhysicalObjectIterator(std.PhysicalObjectMap.const_iterator* iterator)
	{
		PhysicalObjectMapIterator_Inc(iterator);
		return iterator;
	}

	/// <summary>
	/// Word 0 of each iterator is its owner and word 1 its position. _invalid_parameter_noinfo is
	/// called when this iterator has no owner or when its owner differs from _Right's.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PhysicalObjectIteratorEquals(std.PhysicalObjectMap.const_iterator* iterator, std.PhysicalObjectMap.const_iterator* _Right)
	{
		uint owner = (uint)(*(int*)iterator);
		bool noOwner = owner == 0U;
		int hasOwner;
		if (noOwner)
		{
			hasOwner = 0;
		}
		else
		{
			hasOwner = 1;
		}
		bool ownerInvalid = (byte)hasOwner == 0 || (byte)(((int)owner == *(int*)_Right) ? 1 : 0) == 0;
		if (ownerInvalid)
		{
			_invalid_parameter_noinfo();
		}
		// After the owner check, only the position words decide the result: owners 5 and 5 with
		// positions 40 and 40 give true.
		return *((int*)iterator + 1) == *((int*)_Right + 1);
	}

	/// <summary>
	/// Word 1 of the iterator is the current node, as with the physical-object iterator.
	/// </summary>
	internal unsafe static std.CharacterTreeNodeBase._Node* CharacterIteratorNode(std.CharacterTree.const_iterator* iterator)
	{
		return (std.CharacterTreeNodeBase._Node*)(*((int*)iterator + 1));
	}

	internal unsafe static std.BrickTreeNodeBase._Node* BrickIteratorNode(std.BrickTree.const_iterator* iterator)
	{
		return (std.BrickTreeNodeBase._Node*)(*((int*)iterator + 1));
	}

	/// <summary>
	/// The left link is slot 0, so the node's own address is the slot address.
	/// </summary>
	internal unsafe static std.PhysicalObjectMapNodeBase._Node** PhysicalObjectNodeLeft(std.PhysicalObjectMapNodeBase._Node* _Pnode)
	{
		return (std.PhysicalObjectMapNodeBase._Node**)_Pnode;
	}

	/// <summary>
	/// The stored value is the pointer itself, so the value's address doubles as its slot.
	/// </summary>
	internal unsafe static Character** CharacterValuePtr(std.CharacterTreeValue* _Val)
	{
		return (Character**)_Val;
	}

	/// <summary>
	/// count is ignored; each call frees one node block with delete.
	/// </summary>
	internal unsafe static void DeallocateCharacterNode(std.CharacterTreeNodeAllocator* allocator, std.CharacterTreeNodeBase._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static Brick** BrickValuePtr(std.BrickTreeValue* _Val)
	{
		return (Brick**)_Val;
	}

	internal unsafe static void DeallocateBrickNode(std.BrickTreeNodeAllocator* allocator, std.BrickTreeNodeBase._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Uses the same in-place advance and return as PreIncrementPhysicalObjectIterator.
	/// </summary>
	internal unsafe static std.CharacterTree.const_iterator* PreIncrementCharacterIterator(std.CharacterTree.const_iterator* iterator)
	{
		CharacterSetIterator_Inc(iterator);
		return iterator;
	}

	internal unsafe static std.BrickTree.const_iterator* PreIncrementBrickIterator(std.BrickTree.const_iterator* iterator)
	{
		BrickSetIterator_Inc(iterator);
		return iterator;
	}

	/// <summary>
	/// Physical-object nodes share the brick and character layout: the nil flag is byte 21, the
	/// parent slot 1 and the right link slot 2.
	/// </summary>
	internal unsafe static sbyte* PhysicalObjectNodeIsNil(std.PhysicalObjectMapNodeBase._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 21;
	}

	internal unsafe static std.PhysicalObjectMapNodeBase._Node** PhysicalObjectNodeParent(std.PhysicalObjectMapNodeBase._Node* _Pnode)
	{
		return (std.PhysicalObjectMapNodeBase._Node**)_Pnode + 1;
	}

	internal unsafe static std.PhysicalObjectMapNodeBase._Node** PhysicalObjectNodeRight(std.PhysicalObjectMapNodeBase._Node* _Pnode)
	{
		return (std.PhysicalObjectMapNodeBase._Node**)_Pnode + 2;
	}

	/// <summary>
	/// The color byte sits just before the nil flag, at byte 20.
	/// </summary>
	internal unsafe static sbyte* CharacterNodeColor(std.CharacterTreeNodeBase._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 20;
	}

	internal unsafe static sbyte* BrickNodeColor(std.BrickTreeNodeBase._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 20;
	}

	internal unsafe static void BloodSuckerReset(BulletBloodSucker* bullet)
	{
	}

	internal unsafe static void BloodSuckerRelease(BulletBloodSucker* bullet)
	{
	}

	/// <summary>
	/// Byte 132 is the done flag that several bullet updates set. This update sets it on the first
	/// call, as do the brick creator, exchange and food updates.
	/// </summary>
	internal unsafe static void BloodSuckerUpdate(BulletBloodSucker* bullet, float dt)
	{
		*((sbyte*)bullet + 132) = 1;
	}

	/// <summary>
	/// Stores the position in floats 86 and 87 and keeps only whether param1 is nonzero, as byte
	/// 352; 0.5 and -3 both store 1.
	/// </summary>
	internal unsafe static void BloodSuckerInit(BulletBloodSucker* bullet, float pX, float pY, float param1, float param2)
	{
		*((float*)bullet + 86) = pX;
		*((float*)bullet + 87) = pY;
		byte param1Byte;
		bool param1Nonzero = param1 != 0f;
		if (param1Nonzero)
		{
			param1Byte = 1;
		}
		else
		{
			param1Byte = 0;
		}
		*((byte*)bullet + 352) = param1Byte;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool BrickCreatorCheck(BulletBrickCreator* bullet)
	{
		// Returns false for every bullet.
		return false;
	}

	internal unsafe static void BrickCreatorReset(BulletBrickCreator* bullet)
	{
	}

	internal unsafe static void BrickCreatorRelease(BulletBrickCreator* bullet)
	{
	}

	internal unsafe static void BrickCreatorUpdate(BulletBrickCreator* bullet, float dt)
	{
		*((sbyte*)bullet + 132) = 1;
	}

	/// <summary>
	/// Offsets the spawn point by (param1, param2) and writes it to both floats 86–87 and floats
	/// 21–22. Starting from (10, 4) with (2, -1), both pairs become (12, 3).
	/// </summary>
	internal unsafe static void BrickCreatorInit(BulletBrickCreator* bullet, float pX, float pY, float param1, float param2)
	{
		float posX = pX + param1;
		*((float*)bullet + 86) = posX;
		float posY = pY + param2;
		*((float*)bullet + 87) = posY;
		*((float*)bullet + 21) = posX;
		*((float*)bullet + 22) = posY;
	}

	/// <summary>
	/// On every call this clears bit value 8 of the body's first short (the mask 65527 keeps every
	/// other bit) and zeroes body float 37. The bullet is marked done once int 16 is nonzero.
	/// </summary>
	internal unsafe static void CannonUpdate(BulletCannon* bullet, float dt)
	{
		b2Body* body = (b2Body*)(*((int*)bullet + 19));
		*(short*)body = (short)((ushort)(*(short*)body) & 65527);
		*((float*)body + 37) = 0f;
		bool notFinished = *((int*)bullet + 16) == 0;
		if (!notFinished)
		{
			*((sbyte*)bullet + 132) = 1;
		}
	}

	internal unsafe static void ExchangeReset(BulletExchange* bullet)
	{
	}

	internal unsafe static void ExchangeRelease(BulletExchange* bullet)
	{
	}

	internal unsafe static void ExchangeUpdate(BulletExchange* bullet, float dt)
	{
		*((sbyte*)bullet + 132) = 1;
	}

	/// <summary>
	/// Unlike BrickCreatorInit, only floats 86 and 87 receive the offset point.
	/// </summary>
	internal unsafe static void ExchangeInit(BulletExchange* bullet, float pX, float pY, float param1, float param2)
	{
		*((float*)bullet + 86) = pX + param1;
		*((float*)bullet + 87) = pY + param2;
	}

	internal unsafe static void FoodReset(BulletFood* bullet)
	{
	}

	internal unsafe static void FoodRelease(BulletFood* bullet)
	{
	}

	internal unsafe static void FoodUpdate(BulletFood* bullet, float dt)
	{
		*((sbyte*)bullet + 132) = 1;
	}

	internal unsafe static void FoodInit(BulletFood* bullet, float pX, float pY, float param1, float param2)
	{
	}

	/// <summary>
	/// Sets bit value 8 in the body's first short, the bit that the cannon, grenade and prickly
	/// ball updates clear. It also zeroes float 37 and floats 17 through 22.
	/// </summary>
	internal unsafe static void ResetBodyMotion(b2Body* body)
	{
		*(short*)body = (short)((ushort)(*(short*)body) | 8);
		*((float*)body + 37) = 0f;
		*((float*)body + 17) = 0f;
		*((float*)body + 18) = 0f;
		*((float*)body + 19) = 0f;
		*((float*)body + 20) = 0f;
		*((float*)body + 21) = 0f;
		*((float*)body + 22) = 0f;
	}

	/// <summary>
	/// Counts int 31 down once per call until the bullet is done. Starting at 3, the third call
	/// brings it to 0, sets byte 132 and calls ResetBodyMotion; later calls do nothing because of
	/// the done check.
	/// </summary>
	internal unsafe static void GrenadeUpdate(BulletGrenade* bullet, float dt)
	{
		bool notDone = *((byte*)bullet + 132) == 0;
		if (notDone)
		{
			// The bit is cleared before the countdown, so on the expiring call ResetBodyMotion
			// sets it again and it stays set.
			b2Body* body = (b2Body*)(*((int*)bullet + 19));
			*(short*)body = (short)((ushort)(*(short*)body) & 65527);
			*((float*)body + 37) = 0f;
			*((int*)bullet + 31) = *((int*)bullet + 31) - 1;
			bool expired = *((int*)bullet + 31) <= 0;
			if (expired)
			{
				*((sbyte*)bullet + 132) = 1;
				ResetBodyMotion((b2Body*)(*((int*)bullet + 19)));
			}
		}
	}

	internal unsafe static void GunReset(BulletGun* bullet)
	{
	}

	internal unsafe static void HadoukenReset(BulletHadouken* bullet)
	{
	}

	/// <summary>
	/// Plays only while byte 140 is zero and leaves byte 140 unchanged, so the sound plays on each
	/// call until something else sets that byte.
	/// </summary>
	internal unsafe static void NailPlayFlyingSound(BulletNail* bullet)
	{
		bool flag = *((byte*)bullet + 140) == 0;
		if (flag)
		{
			SoundManager_PlaySound(GetSoundManager(), SoundType.BallFlying);
		}
	}

	/// <summary>
	/// Unlike GrenadeUpdate, this has no done check. BulletPricklyBall_Step runs and int 31
	/// decreases on every call, and byte 132 is set again each time int 31 is at or below 0.
	/// </summary>
	internal unsafe static void PricklyBallUpdate(BulletPricklyBall* bullet, float dt)
	{
		b2Body* body = (b2Body*)(*((int*)bullet + 19));
		*(short*)body = (short)((ushort)(*(short*)body) & 65527);
		*((float*)body + 37) = 0f;
		BulletPricklyBall_Step(bullet);
		*((int*)bullet + 31) = *((int*)bullet + 31) - 1;
		bool expired = *((int*)bullet + 31) <= 0;
		if (expired)
		{
			*((sbyte*)bullet + 132) = 1;
		}
	}

	internal unsafe static void ShoryukenReset(BulletShoryuken* bullet)
	{
	}

	internal unsafe static void ShoryukenRelease(BulletShoryuken* bullet)
	{
	}

	internal unsafe static void StickReset(BulletStick* bullet)
	{
	}

	internal unsafe static void StickRelease(BulletStick* bullet)
	{
	}

	/// <summary>
	/// Uses the same byte-140 gate as NailPlayFlyingSound, with the treasure sound.
	/// </summary>
	internal unsafe static void TreasurePlaySound(BulletTreasure* bullet)
	{
		bool flag = *((byte*)bullet + 140) == 0;
		if (flag)
		{
			SoundManager_PlaySound(GetSoundManager(), SoundType.TreasureAppear);
		}
	}

	internal unsafe static void WeaponBoxReset(BulletWeaponBox* bullet)
	{
	}

	/// <summary>
	/// Returns true when byte 354 is zero and false for any nonzero value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WeaponBoxIsClosed(BulletWeaponBox* bullet)
	{
		int result;
		bool closed = *((byte*)bullet + 354) == 0;
		if (closed)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	internal unsafe static void WeaponBoxTableUpdate(BulletWeaponBoxTable* bullet, float dt)
	{
	}

	internal unsafe static void WeaponBoxTableReset(BulletWeaponBoxTable* bullet)
	{
	}

	/// <summary>
	/// Moves the position in floats 10 and 11 against the pan, divided by float 12: a pan of 40
	/// with float 12 at 2 moves the position by -20. Int 13, where CameraSetFollowTarget stores its
	/// type, is reset to 0 first, and CameraClamp then pulls the result back inside the bounds.
	/// </summary>
	internal unsafe static void CameraPan(Camera* camera, float deltaPanX, float deltaPany)
	{
		*((int*)camera + 13) = 0;
		*((float*)camera + 10) = *((float*)camera + 10) - deltaPanX / *((float*)camera + 12);
		*((float*)camera + 11) = *((float*)camera + 11) - deltaPany / *((float*)camera + 12);
		CameraClamp(camera);
	}

	/// <summary>
	/// Keeps the position (floats 10 and 11) at least a half-extent inside the bounds at floats 6
	/// to 9; the half-extent is float 4 or 5 divided by float 12. With float 4 at 400 and float 12
	/// at 2 the half-extent is 200, so with bounds 0 to 1000, x = 100 becomes 200 and x = 900
	/// becomes 800.
	/// </summary>
	internal unsafe static void CameraClamp(Camera* camera)
	{
		float halfWidth = *((float*)camera + 4) / *((float*)camera + 12);
		float halfHeight = *((float*)camera + 5) / *((float*)camera + 12);
		bool pastMinX = *((float*)camera + 10) - *((float*)camera + 6) < halfWidth;
		if (pastMinX)
		{
			*((float*)camera + 10) = halfWidth + *((float*)camera + 6);
		}
		bool pastMaxX = *((float*)camera + 7) - *((float*)camera + 10) < halfWidth;
		if (pastMaxX)
		{
			*((float*)camera + 10) = *((float*)camera + 7) - halfWidth;
		}
		bool pastMinY = *((float*)camera + 11) - *((float*)camera + 8) < halfHeight;
		if (pastMinY)
		{
			*((float*)camera + 11) = *((float*)camera + 8) + halfHeight;
		}
		bool pastMaxY = *((float*)camera + 9) - *((float*)camera + 11) < halfHeight;
		if (pastMaxY)
		{
			*((float*)camera + 11) = *((float*)camera + 9) - halfHeight;
		}
		// Runs after the edge clamps and overrides them. When the bounds on an axis span less than
		// float 2 (or 3) divided by float 12, the position moves to the bounds' midpoint, so
		// bounds 0 to 300 with a limit of 400 give 150.
		bool narrowerThanView = *((float*)camera + 7) - *((float*)camera + 6) < *((float*)camera + 2) / *((float*)camera + 12);
		if (narrowerThanView)
		{
			*((float*)camera + 10) = (*((float*)camera + 7) + *((float*)camera + 6)) * 0.5f;
		}
		bool shorterThanView = *((float*)camera + 9) - *((float*)camera + 8) < *((float*)camera + 3) / *((float*)camera + 12);
		if (shorterThanView)
		{
			*((float*)camera + 11) = (*((float*)camera + 9) + *((float*)camera + 8)) * 0.5f;
		}
	}

	/// <summary>
	/// Undoes the screen offset and scale, then divides by 100. Screen x 500 with float 4 at 400,
	/// float 12 at 2 and float 10 at 300 gives (100 / 2 + 300) / 100 = 3.5, computed in double
	/// before the float cast.
	/// </summary>
	internal unsafe static void CameraScreenToPhysics(Camera* camera, float xScreen, float yScreen, float* xPhysics, float* yPhysics)
	{
		*xPhysics = (float)((((double)xScreen - *((float*)camera + 4)) / *((float*)camera + 12) + *((float*)camera + 10)) / 100.0);
		*yPhysics = (float)((((double)yScreen - *((float*)camera + 5)) / *((float*)camera + 12) + *((float*)camera + 11)) / 100.0);
	}

	/// <summary>
	/// Stores the type at int 13. Only BallAndFlag also computes a range for the position in floats
	/// 24 to 27, using the same half-extent insets as CameraClamp.
	/// </summary>
	internal unsafe static void CameraSetFollowTarget(Camera* camera, CameraFollowTargetType type)
	{
		*((int*)camera + 13) = (int)type;
		bool notBallAndFlag = type != CameraFollowTargetType.BallAndFlag;
		if (!notBallAndFlag)
		{
			float halfWidth = *((float*)camera + 4) / *((float*)camera + 12);
			float halfHeight = *((float*)camera + 5) / *((float*)camera + 12);
			float minX = *((float*)camera + 6) + halfWidth;
			*((float*)camera + 24) = minX;
			float maxX = *((float*)camera + 7) - halfWidth;
			*((float*)camera + 25) = maxX;
			float minY = *((float*)camera + 8) + halfHeight;
			*((float*)camera + 26) = minY;
			float maxY = *((float*)camera + 9) - halfHeight;
			*((float*)camera + 27) = maxY;
			// When the bounds on an axis are narrower than the view, max ends up below min, and
			// both ends collapse to their midpoint as in CameraClamp.
			bool xInverted = maxX < minX;
			if (xInverted)
			{
				float midX = (maxX + minX) * 0.5f;
				*((float*)camera + 25) = midX;
				*((float*)camera + 24) = midX;
			}
			// After both axes are settled, float 22 gets twice the range width plus twice its
			// height, and float 23 is zeroed. A range of X 200 to 800 and Y 150 to 450 gives 1800.
			bool yInverted = maxY < minY;
			if (yInverted)
			{
				float midY = (maxY + minY) * 0.5f;
				*((float*)camera + 26) = midY;
				*((float*)camera + 27) = midY;
			}
			*((float*)camera + 22) = (*((float*)camera + 25) - *((float*)camera + 24)) * 2f + (*((float*)camera + 27) - *((float*)camera + 26)) * 2f;
			*((float*)camera + 23) = 0f;
		}
	}

	/// <summary>
	/// Acts only on living characters (float 30 above 0). The left flag at byte 128 wins over the
	/// right flag at byte 129, setting body float 17 to minus or plus float 50 and body float 19 to
	/// 0; with neither flag set, the body is left alone.
	/// </summary>
	internal unsafe static void CharacterApplyWalk(Character* character)
	{
		int alive;
		bool hasLife = *((float*)character + 30) > 0f;
		if (hasLife)
		{
			alive = 1;
		}
		else
		{
			alive = 0;
		}
		bool isAlive = (byte)alive != 0;
		if (isAlive)
		{
			bool walkLeft = *((byte*)character + 128) != 0;
			float leftVelocity;
			b2Body* leftBody;
			if (walkLeft)
			{
				leftVelocity = -(*((float*)character + 50));
				leftBody = (b2Body*)(*((int*)character + 19));
				*((float*)leftBody + 17) = leftVelocity;
				*((float*)leftBody + 19) = 0f;
			}
			else
			{
				bool walkRight = *((byte*)character + 129) != 0;
				if (walkRight)
				{
					float rightVelocity = *((float*)character + 50);
					b2Body* rightBody = (b2Body*)(*((int*)character + 19));
					*((float*)rightBody + 17) = rightVelocity;
					*((float*)rightBody + 19) = 0f;
				}
			}
		}
	}

	/// <summary>
	/// Character_ClampTarget runs first, and byte 156 then follows the sign of the clamped x. It is
	/// set when x is negative, cleared when x is positive, and left unchanged when x is exactly 0.
	/// </summary>
	internal unsafe static void CharacterSetTarget(Character* character, float targetX, float targetY)
	{
		*((float*)character + 34) = targetX;
		*((float*)character + 35) = targetY;
		Character_ClampTarget(character);
		bool clearFacing = *((float*)character + 34) > 0f && *((byte*)character + 156) != 0;
		if (clearFacing)
		{
			*((sbyte*)character + 156) = 0;
		}
		else
		{
			bool setFacing = *((float*)character + 34) < 0f && *((byte*)character + 156) == 0;
			if (setFacing)
			{
				*((sbyte*)character + 156) = 1;
			}
		}
	}

	/// <summary>
	/// Maps power to a length of power * 1.2 + 0.3, the inverse of CharacterGetPower; power 0.5 at
	/// angle 0 gives (0.9, 0).
	/// </summary>
	internal unsafe static void CharacterTargetFromAngle(Character* character, float angle, float power, float* targetX, float* targetY)
	{
		float length = (float)(power * 1.2000000476837158 + 0.30000001192092896);
		*targetX = (float)((float)Math.Cos((double)angle) * (double)length);
		*targetY = (float)((float)Math.Sin((double)angle) * (double)length);
	}

	/// <summary>
	/// With byte 296 set, the stored power at float 75 is returned and the target is ignored.
	/// Otherwise the length is mapped back, so (0.9, 0) gives (0.9 - 0.3) / 1.2 = 0.5; a target
	/// shorter than 0.3 gives a negative power, since nothing here clamps it.
	/// </summary>
	internal unsafe static float CharacterGetPower(Character* character, float targetX, float targetY)
	{
		bool fixedPower = *((byte*)character + 296) != 0;
		float result;
		if (fixedPower)
		{
			result = *((float*)character + 75);
		}
		else
		{
			float length = (float)Math.Sqrt((double)(targetY * targetY + targetX * targetX));
			result = (float)(((double)length - 0.30000001192092896) / 1.2000000476837158);
		}
		return result;
	}

	/// <summary>
	/// Reports Handled only when a handle was active, and clears it, so a second release returns
	/// NotHandled.
	/// </summary>
	internal unsafe static HandleResultType CharacterHandleRelease(Character* character, float x, float y)
	{
		bool handleActive = *((byte*)character + 144) != 0;
		HandleResultType result;
		if (handleActive)
		{
			*((sbyte*)character + 144) = 0;
			result = HandleResultType.Handled;
		}
		else
		{
			result = HandleResultType.NotHandled;
		}
		return result;
	}

	/// <summary>
	/// Dead characters gain nothing and get no sound. Life is capped at the maximum at float 29 but
	/// not floored, so a negative amount can take life to 0 or below. The raw amount, not the
	/// capped gain, is passed on to NotifyLifeChange.
	/// </summary>
	internal unsafe static void CharacterAddLife(Character* character, float life)
	{
		int alive;
		bool hasLife = *((float*)character + 30) > 0f;
		if (hasLife)
		{
			alive = 1;
		}
		else
		{
			alive = 0;
		}
		bool isAlive = (byte)alive != 0;
		if (isAlive)
		{
			// For example, life 80 with a maximum of 100 plus 30 gives 110, which is capped to
			// 100, while NotifyLifeChange still receives 30 along with int 72.
			float newLife = life + *((float*)character + 30);
			*((float*)character + 30) = newLife;
			bool overMax = newLife > *((float*)character + 29);
			if (overMax)
			{
				*((float*)character + 30) = *((float*)character + 29);
			}
			NotifyLifeChange(*((int*)character + 72), life);
			SoundManager_PlaySound(GetSoundManager(), SoundType.Get);
		}
	}

	/// <summary>
	/// Uses the same test as CharacterApplyWalk and CharacterAddLife, life above 0, so a life of 0
	/// or below counts as dead.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CharacterIsAlive(Character* character)
	{
		int result;
		bool hasLife = *((float*)character + 30) > 0f;
		if (hasLife)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Returns false only when int 41 equals int 40 and int 53 is negative; every other combination
	/// returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CharacterCanAct(Character* character)
	{
		int result;
		bool flag = *((int*)character + 41) == *((int*)character + 40);
		if (flag)
		{
			bool flag2 = *((int*)character + 53) >= 0;
			if (!flag2)
			{
				result = 0;
				return (byte)result != 0;
			}
		}
		result = 1;
		return (byte)result != 0;
	}

	/// <summary>
	/// Character_IsFreeToShoot is called only when int 41 is above 0, because &amp;&amp;
	/// short-circuits.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CharacterCanShoot(Character* character, [MarshalAs(UnmanagedType.U1)] bool bForRenderTargetLine)
	{
		int result;
		bool canShoot = *((int*)character + 41) > 0 && Character_IsFreeToShoot(character, bForRenderTargetLine);
		if (canShoot)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Stores the flag at byte 296, which CharacterGetPower reads, and resets float 76 to 1. The
	/// fixed power at float 75 becomes 1 when the kind at int 33 is 3 and 0 for any other kind.
	/// </summary>
	internal unsafe static void CharacterSetFixedPower(Character* character, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
		*((bool*)character + 296) = flag;
		*((float*)character + 76) = 1f;
		float fixedValue;
		bool flag2 = *((int*)character + 33) == 3;
		if (flag2)
		{
			fixedValue = 1f;
		}
		else
		{
			fixedValue = 0f;
		}
		*((float*)character + 75) = fixedValue;
	}

	/// <summary>
	/// Weapon types without a case leave the animation unchanged.
	/// </summary>
	internal unsafe static void RendererEquipWeapon(CharacterRenderer* renderer, Character* character, WeaponType weaponType)
	{
		CharacterRenderState* renderState = CharacterRenderer_GetRenderState(renderer, character);
		switch (weaponType)
		{
		case WeaponType.Gun:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.EquipGun, false);
			break;
		case WeaponType.Stick:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.EquipStick, false);
			break;
		case WeaponType.BouncingBomb:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.EquipBomb, false);
			break;
		case WeaponType.PricklyBall:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.EquipPricklyball, false);
			break;
		case WeaponType.Exchange:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.EquipExchange, false);
			break;
		case WeaponType.Nail:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.EquipNail, false);
			break;
		case WeaponType.Cannon:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.EquipCannon, false);
			break;
		case WeaponType.Grenade:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.EquipGrenade, false);
			break;
		case WeaponType.Treasure:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.EquipTreasure, false);
			break;
		case WeaponType.BloodSucker:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.EquipBloodSucker, false);
			break;
		case WeaponType.Food:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.EquipFood, false);
			break;
		case WeaponType.Hadouken:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.EquipHadouken, false);
			break;
		case WeaponType.Shoryuken:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.EquipShoryuken, false);
			break;
		case WeaponType.BrickCreator:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.EquipBrickCreator, false);
			break;
		}
	}

	internal unsafe static void RendererUpdateDevilWalk(CharacterRenderer* renderer, Character* character)
	{
		CharacterRenderState* renderState = CharacterRenderer_GetRenderState(renderer, character);
		int notDevilWalk;
		// The devil walk is chosen when Character_IsDevilForm holds and int 52 is negative. Its sound plays on every
		// such call, while the animation restarts only if it is not already current.
		bool useDevilWalk = Character_IsDevilForm(character) && *((int*)character + 52) < 0;
		if (useDevilWalk)
		{
			notDevilWalk = 0;
		}
		else
		{
			notDevilWalk = 1;
		}
		bool devilWalk = (byte)notDevilWalk == 0;
		if (devilWalk)
		{
			SoundManager_PlaySound(GetSoundManager(), SoundType.BrickDestroy);
			// The current animation type is the first int of a 28-byte record in AnimationRecords,
			// indexed by int 2 of the render state; index 3, for example, reads from byte 84.
			bool notAlreadyDevilWalk = *(int*)(*((int*)renderState + 2) * 28 + (nint)AnimationRecords) != (int)CharacterAnimType.WalkDevil;
			if (notAlreadyDevilWalk)
			{
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.WalkDevil, false);
			}
		}
		else
		{
			// This branch asks Character_IsDevilForm again. A devil-form character with int 52 at
			// 0 or above gets no change, and a character not in devil form gets WalkAngleToDevil.
			bool notDevilForm = !Character_IsDevilForm(character);
			if (notDevilForm)
			{
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.WalkAngleToDevil, false);
			}
		}
	}

	/// <summary>
	/// The three transition walks are left running. Any other current animation, Stand included,
	/// gets a SetAnimation call for Stand.
	/// </summary>
	internal unsafe static void RendererStand(CharacterRenderer* renderer, Character* character)
	{
		CharacterRenderState* renderState = CharacterRenderer_GetRenderState(renderer, character);
		CharacterAnimType animType = (CharacterAnimType)(*(int*)(*((int*)renderState + 2) * 28 + (nint)AnimationRecords));
		switch (animType)
		{
		case CharacterAnimType.WalkDevilToAngle:
		case CharacterAnimType.WalkAngleToDevil:
		case CharacterAnimType.WalkDevilAngleToNormal:
			break;
		default:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.Stand, false);
			break;
		}
	}

	/// <summary>
	/// For kinds 0 and 3, CharacterRenderer_GetDirectionFrame picks one of nine shot frames. A result outside 0 to 8 plays nothing,
	/// but the flags below are still set.
	/// </summary>
	internal unsafe static void RendererAttack(CharacterRenderer* renderer, Character* character)
	{
		CharacterRenderState* renderState = CharacterRenderer_GetRenderState(renderer, character);
		// The kind at int 33 is the same field CharacterSetFixedPower tests for 3; kinds outside 0
		// to 13 set nothing.
		switch (*((int*)character + 33))
		{
		case 0:
		{
			// Asks for one of nine directions. After the switch, the ShotGunEffect block gets
			// bytes 12 and 84 set to 1 and int 72 zeroed on every call with this kind.
			int frame = CharacterRenderer_GetDirectionFrame(renderer, character, 9);
			// Frames 1 to 8 map to shot number 9 minus the frame, so frame 2 plays AttackShotGun7;
			// frame 0 has its own animation.
			switch (frame)
			{
			case 0:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun8Again, false);
				break;
			case 1:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun8, false);
				break;
			case 2:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun7, false);
				break;
			case 3:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun6, false);
				break;
			case 4:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun5, false);
				break;
			case 5:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun4, false);
				break;
			case 6:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun3, false);
				break;
			case 7:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun2, false);
				break;
			case 8:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun1, false);
				break;
			}
			*(sbyte*)((nint)ShotGunEffect + 12) = 1;
			*(sbyte*)((nint)ShotGunEffect + 84) = 1;
			*(int*)((nint)ShotGunEffect + 72) = 0;
			break;
		}
		case 1:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackStick, false);
			break;
		case 2:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackHandSign, false);
			break;
		case 3:
		{
			// Kind 3 uses kind 0's frame mapping with the lowercase-a animations and writes the
			// same fields of ShotGunAEffect.
			int frame = CharacterRenderer_GetDirectionFrame(renderer, character, 9);
			switch (frame)
			{
			case 0:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun8A, false);
				break;
			case 1:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun8a, false);
				break;
			case 2:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun7a, false);
				break;
			case 3:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun6a, false);
				break;
			case 4:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun5a, false);
				break;
			case 5:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun4a, false);
				break;
			case 6:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun3a, false);
				break;
			case 7:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun2a, false);
				break;
			case 8:
				CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun1a, false);
				break;
			}
			*(sbyte*)((nint)ShotGunAEffect + 12) = 1;
			*(sbyte*)((nint)ShotGunAEffect + 84) = 1;
			*(int*)((nint)ShotGunAEffect + 72) = 0;
			break;
		}
		case 4:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGunA, false);
			break;
		case 5:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun2A, false);
			break;
		case 6:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackCannon, false);
			break;
		case 7:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackBomb, false);
			break;
		case 8:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGun3A, false);
			break;
		case 9:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackCannonA, false);
			break;
		case 10:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackBombA, false);
			break;
		case 11:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackSlashSword, false);
			break;
		case 12:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackShotGunCross, false);
			break;
		case 13:
			CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.AttackSnakeHand, false);
			break;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool RendererIsEquipAnim(CharacterRenderer* renderer, CharacterRenderState* renderState)
	{
		// Two ranges qualify: values strictly between WalkAngleToAcrobat and DevilStand, and the
		// 14 values from EquipStick through EquipStick + 13. The unsigned subtraction folds both
		// ends of the second range into one test, since a value one below EquipStick becomes
		// 4294967295 and fails.
		CharacterAnimType animType = (CharacterAnimType)(*(int*)(*((int*)renderState + 2) * 28 + (nint)AnimationRecords));
		int result = ((animType > CharacterAnimType.WalkAngleToAcrobat && animType < CharacterAnimType.DevilStand) || (uint)(animType - CharacterAnimType.EquipStick) <= 13u) ? 1 : 0;
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool RendererIsStandAnim(CharacterRenderer* renderer, CharacterRenderState* renderState)
	{
		// Uses the same pattern: Stand up to but not including WalkAngleToAcrobat, or StandBundle
		// through StandBundle + 13.
		CharacterAnimType animType = (CharacterAnimType)(*(int*)(*((int*)renderState + 2) * 28 + (nint)AnimationRecords));
		int result = ((animType >= CharacterAnimType.Stand && animType < CharacterAnimType.WalkAngleToAcrobat) || (uint)(animType - CharacterAnimType.StandBundle) <= 13u) ? 1 : 0;
		return (byte)result != 0;
	}
}
