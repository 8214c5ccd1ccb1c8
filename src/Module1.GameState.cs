/*
 * Raw-offset helpers over native game objects: a battle-server block that records room requests
 * and sends a periodic status code, a growable binary stream buffer, game-manager teardown,
 * queries on the game state's players, characters, bricks, camera and dialogs, and pointer-vector
 * primitives. Several GameStatePrototype methods receive a pointer 36 bytes into the object, so
 * their offsets equal full-object offsets minus 36: players at +284 match +320, the player count
 * at +348 matches +384, and the manager slot at +20 matches +56. Pointer vectors keep begin, end
 * and capacity-end words at +12, +16 and +20, with 4-byte elements. Create or join sets the fields
 * that Update reads and Reset clears.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	/// <summary>
	/// Indexed by WeaponType value and read by CanUseWeapon. Entry i is the bullet type for weapon
	/// i, so the table needs one entry per weapon slot that HandleWeaponTouch can select (0 to 13).
	/// </summary>
	private static readonly int[] WeaponBulletTypes = { 22, 20, 21, 23, 24, 25, 27, 30, 26, 28, 31, 32, 29, 33 };

	/// <summary>
	/// The socket handle is closed only when one is held (not all bits set) and the caller asks for
	/// it. Either way the handle is set to -1 and the flags and counters are cleared. The tick
	/// counter at +240 is reset to 6, not 0, so the first Update after the +236 flag is set sends
	/// at once.
	/// </summary>
	internal static void BattleServerManager_Reset(BattleServerManager* manager, [MarshalAs(UnmanagedType.U1)] bool bDestroySocket)
	{
		uint socket = (uint)*(int*)((nint)manager + 52);
		if (socket != uint.MaxValue && bDestroySocket)
		{
			closesocket(socket);
		}
		*(int*)((nint)manager + 52) = -1;
		*(int*)((nint)manager + 56) = 0;
		*(sbyte*)((nint)manager + 48) = 0;
		*(sbyte*)((nint)manager + 200) = 0;
		*(sbyte*)((nint)manager + 236) = 0;
		*(sbyte*)((nint)manager + 237) = 0;
		*(sbyte*)((nint)manager + 238) = 0;
		*(int*)((nint)manager + 240) = 6;
		*(int*)((nint)manager + 244) = 0;
		*(sbyte*)((nint)manager + 248) = 0;
		*(int*)((nint)manager + 252) = 0;
		*(sbyte*)((nint)manager + 256) = 0;
	}

	/// <summary>
	/// Keeps copies of the four strings in the 28-byte string slots at +60, +88, +116 and +144,
	/// marks this side as host at +48, and sends request 1101. It then sets +248 and clears +252
	/// and +256, the same as JoinRoom does.
	/// </summary>
	internal static void BattleServerManager_CreateRoom(BattleServerManager* manager, sbyte* roomName, sbyte* roomPassword, sbyte* userName, sbyte* countryCode)
	{
		StringAssign((std.basic_string*)((nint)manager + 60), roomName);
		StringAssign((std.basic_string*)((nint)manager + 88), roomPassword);
		StringAssign((std.basic_string*)((nint)manager + 116), userName);
		StringAssign((std.basic_string*)((nint)manager + 144), countryCode);
		*(sbyte*)((nint)manager + 48) = 1;
		BattleServerManager_SendRoomRequest(manager, 1101, roomName, roomPassword, userName, countryCode);
		*(sbyte*)((nint)manager + 248) = 1;
		*(int*)((nint)manager + 252) = 0;
		*(sbyte*)((nint)manager + 256) = 0;
	}

	/// <summary>
	/// Unlike CreateRoom, it stores none of the strings and marks this side as not host (+48 = 0),
	/// so Update later sends the guest codes 1202 or 1204.
	/// </summary>
	internal static void BattleServerManager_JoinRoom(BattleServerManager* manager, sbyte* roomName, sbyte* roomPassword, sbyte* userName, sbyte* countryCode)
	{
		*(sbyte*)((nint)manager + 48) = 0;
		BattleServerManager_SendRoomRequest(manager, 1102, roomName, roomPassword, userName, countryCode);
		*(sbyte*)((nint)manager + 248) = 1;
		*(int*)((nint)manager + 252) = 0;
		*(sbyte*)((nint)manager + 256) = 0;
	}

	/// <summary>
	/// Does nothing until the +236 flag is set. After that, each call counts a tick, and every
	/// sixth tick sends one status code. The code is chosen by host flag +48 and flag +237: host
	/// 1201/1203, guest 1202/1204. Example: after Reset the counter is 6, so the first call makes
	/// it 7 and sends; the next send comes after six more calls.
	/// </summary>
	internal static void BattleServerManager_Update(BattleServerManager* manager)
	{
		if (*(byte*)((nint)manager + 236) == 0)
		{
			return;
		}
		int* ticks = (int*)((nint)manager + 240);
		*ticks = *ticks + 1;
		if (*ticks < 6)
		{
			return;
		}
		bool isHost = *(byte*)((nint)manager + 48) != 0;
		bool inBattle = *(byte*)((nint)manager + 237) != 0;
		if (isHost)
		{
			BattleServerManager_SendCode(manager, inBattle ? 1203 : 1201);
		}
		else
		{
			BattleServerManager_SendCode(manager, inBattle ? 1204 : 1202);
		}
		*ticks = 0;
	}

	/// <summary>
	/// Moves only the position word at +20 back to 0. The length at +16 and the buffer stay as they
	/// are, so data already written can be read again.
	/// </summary>
	internal static void BinaryStream_Rewind(BinaryStream* stream)
	{
		*(int*)((nint)stream + 20) = 0;
	}

	/// <summary>
	/// Both stream kinds keep their failure flag in the byte at +4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool BinaryOutputStream_IsFailed(BinaryOutputStream* stream)
	{
		return *(byte*)((nint)stream + 4) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool BinaryInputStream_IsFailed(BinaryInputStream* stream)
	{
		return *(byte*)((nint)stream + 4) != 0;
	}

	/// <summary>
	/// Resets both position (+20) and length (+16) to zero. The buffer at +8 and the capacity at
	/// +12 are kept for reuse.
	/// </summary>
	internal static void BinaryStream_Clear(BinaryStream* stream)
	{
		*(int*)((nint)stream + 20) = 0;
		*(int*)((nint)stream + 16) = 0;
	}

	/// <summary>
	/// Grows by doubling the capacity at +12 until it reaches the request. Example: capacity 16 and
	/// a request for 40 gives 32, then 64, and 64 bytes are reallocated. On a realloc failure the
	/// old buffer and capacity fields are left untouched and false is returned.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool BinaryStream_Reserve(BinaryStream* stream, uint leastBufferLength)
	{
		uint capacity = (uint)*(int*)((nint)stream + 12);
		if (leastBufferLength <= capacity)
		{
			return true;
		}
		uint newCapacity = capacity;
		while (newCapacity < leastBufferLength)
		{
			newCapacity = newCapacity << 1;
		}
		byte* buffer = (byte*)realloc((void*)(nint)(*(int*)((nint)stream + 8)), newCapacity);
		if (buffer == null)
		{
			return false;
		}
		*(int*)((nint)stream + 8) = (int)(nint)buffer;
		*(int*)((nint)stream + 12) = (int)newCapacity;
		return true;
	}

	/// <summary>
	/// Order matters: the session is cleared while the network manager still exists, which is then
	/// disconnected before it is deleted. Both owned pointers (+76, +84) are zeroed after deletion,
	/// so a second call skips them.
	/// </summary>
	internal static void GameManager_Release(GameManager* manager)
	{
		*(int*)((nint)manager + 16) = 0;
		GameManager_ClearSession(manager);
		NetworkManager* network = (NetworkManager*)(nint)(*(int*)((nint)manager + 76));
		if (network != null)
		{
			NetworkManager_Disconnect(network);
			delete((void*)network);
			*(int*)((nint)manager + 76) = 0;
		}
		void* extra = (void*)(nint)(*(int*)((nint)manager + 84));
		if (extra != null)
		{
			delete(extra);
			*(int*)((nint)manager + 84) = 0;
		}
	}

	/// <summary>
	/// The four contact callbacks ignore every contact event.
	/// </summary>
	internal static void b2ContactListener_Add(b2ContactListener* listener, b2ContactPoint* point)
	{
	}

	internal static void b2ContactListener_Persist(b2ContactListener* listener, b2ContactPoint* point)
	{
	}

	internal static void b2ContactListener_Remove(b2ContactListener* listener, b2ContactPoint* point)
	{
	}

	internal static void b2ContactListener_Result(b2ContactListener* listener, b2ContactResult* point)
	{
	}

	internal static void BaseButton_SetEnabled(BaseButton* button, [MarshalAs(UnmanagedType.U1)] bool val)
	{
		*(bool*)((nint)button + 28) = val;
	}

	/// <summary>
	/// Receives the inner pointer, rebuilds the full object by subtracting 36, and frees bricks,
	/// players and bullets. Last, it clears the action manager held at inner +8.
	/// </summary>
	internal static void GameStatePrototype_Unload(GameStatePrototype* statePart)
	{
		GameStatePrototype* state = (GameStatePrototype*)((nint)statePart - 36);
		GameStatePrototype_DeleteBricks(state);
		GameStatePrototype_DeletePlayers(state);
		GameStatePrototype_DeleteBullets(state);
		ActionManager_Clear(*(int*)((nint)statePart + 8));
	}

	internal static void GameStatePrototype_CreateManagers(GameStatePrototype* state)
	{
		GameManager* managerMemory = (GameManager*)@new(224u);
		GameManager* gameManager = null;
		bool managerConstructed = false;
		try
		{
			if (managerMemory != null)
			{
				gameManager = GameManager_Construct(managerMemory, (BaseGameState*)state, *(int*)((nint)state + 16));
			}
			managerConstructed = true;
		}
		finally
		{
			if (!managerConstructed)
			{
				delete((void*)managerMemory);
			}
		}
		*(int*)((nint)state + 56) = (int)(nint)gameManager;

		ActionGeneratorAI* aiMemory = (ActionGeneratorAI*)@new(36u);
		ActionGeneratorAI* actionGenerator = null;
		bool aiConstructed = false;
		try
		{
			if (aiMemory != null)
			{
				actionGenerator = ActionGeneratorAI_Construct(aiMemory, (BaseGameState*)state);
			}
			aiConstructed = true;
		}
		finally
		{
			if (!aiConstructed)
			{
				delete((void*)aiMemory);
			}
		}
		*(int*)((nint)state + 60) = (int)(nint)actionGenerator;
	}

	/// <summary>
	/// Orders bricks by row (+104) and, within a row, by column (+100), giving a strict less-than
	/// suitable for sorting. Example: (col 5, row 1) comes before (col 0, row 2).
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool _CompareDummyBrick_(Brick* brick1, Brick* brick2)
	{
		int row1 = *(int*)((nint)brick1 + 104);
		int row2 = *(int*)((nint)brick2 + 104);
		if (row1 != row2)
		{
			return row1 < row2;
		}
		return *(int*)((nint)brick1 + 100) < *(int*)((nint)brick2 + 100);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool _CompareBrickByCheckPointIndex_(Brick* brick1, Brick* brick2)
	{
		return *(int*)((nint)brick1 + 112) < *(int*)((nint)brick2 + 112);
	}

	/// <summary>
	/// Walks every player in the array at +320 (count at +384) and every character in each player's
	/// array at +40 (count at +104), resetting each for a new round. RefreshCharacters makes the
	/// same walk with the per-turn reset.
	/// </summary>
	internal static void GameStatePrototype_ResetCharacters(GameStatePrototype* state)
	{
		for (int playerIndex = 0; playerIndex < *(int*)((nint)state + 384); playerIndex++)
		{
			Player* player = (Player*)(nint)(*(int*)((nint)state + 320 + playerIndex * 4));
			for (int characterIndex = 0; characterIndex < *(int*)((nint)player + 104); characterIndex++)
			{
				Character_ResetForRound((Character*)(nint)(*(int*)((nint)player + 40 + characterIndex * 4)));
			}
		}
	}

	internal static void GameStatePrototype_GetFocusPosition(GameStatePrototype* state, float* xPos, float* yPos)
	{
		*xPos = *(float*)((nint)state + 964);
		*yPos = *(float*)((nint)state + 968);
	}

	/// <summary>
	/// The byte at +963 records that a focus position has been set; GetFocusPosition reads the
	/// coordinates without checking it.
	/// </summary>
	internal static void GameStatePrototype_SetFocusPosition(GameStatePrototype* state, float x, float y)
	{
		*(sbyte*)((nint)state + 963) = 1;
		*(float*)((nint)state + 964) = x;
		*(float*)((nint)state + 968) = y;
	}

	internal static void GameStatePrototype_OnAcceleration(GameStatePrototype* state, float x, float y, float z)
	{
	}

	internal static void GameStatePrototype_MarkPending(GameStatePrototype* state)
	{
		*(sbyte*)((nint)state + 962) = 1;
	}

	internal static void GameStatePrototype_RefreshCharacters(GameStatePrototype* state)
	{
		for (int playerIndex = 0; playerIndex < *(int*)((nint)state + 384); playerIndex++)
		{
			Player* player = (Player*)(nint)(*(int*)((nint)state + 320 + playerIndex * 4));
			for (int characterIndex = 0; characterIndex < *(int*)((nint)player + 104); characterIndex++)
			{
				Character_ResetForTurn((Character*)(nint)(*(int*)((nint)player + 40 + characterIndex * 4)));
			}
		}
	}

	/// <summary>
	/// Returns null when the current index at +388 is negative or not below the player count, so
	/// callers must handle null.
	/// </summary>
	internal static Player* GameStatePrototype_GetCurrentPlayer(GameStatePrototype* state)
	{
		int index = *(int*)((nint)state + 388);
		if (index >= 0 && index < *(int*)((nint)state + 384))
		{
			return (Player*)(nint)(*(int*)((nint)state + 320 + index * 4));
		}
		return null;
	}

	/// <summary>
	/// The character index at player +108 is checked against the character count at +104 the same
	/// way, giving null for a missing player or an out-of-range index.
	/// </summary>
	internal static Character* GameStatePrototype_GetCurrentCharacter(GameStatePrototype* statePart)
	{
		GameStatePrototype* state = (GameStatePrototype*)((nint)statePart - 36);
		Player* player = GameStatePrototype_GetCurrentPlayer(state);
		if (player == null)
		{
			return null;
		}
		int index = *(int*)((nint)player + 108);
		if (index >= 0 && index < *(int*)((nint)player + 104))
		{
			return (Character*)(nint)(*(int*)((nint)player + 40 + index * 4));
		}
		return null;
	}

	/// <summary>
	/// Visits every player other than the current one (inner +352 is full +388), in order after it
	/// and wrapping round, and returns the first pinch character found. Example: 3 players and
	/// current index 1 visit 2, then 0. With fewer than two players the loop does not run and null
	/// is returned. The count is read again after each miss.
	/// </summary>
	internal static Character* GameStatePrototype_FindOtherCharacter(GameStatePrototype* statePart)
	{
		Character* found = null;
		int playerCount = *(int*)((nint)statePart + 348);
		for (int offset = 1; offset < playerCount; offset++)
		{
			int index = (offset + *(int*)((nint)statePart + 352)) % playerCount;
			found = Player_GetPinchCharacter((Player*)(nint)(*(int*)((nint)statePart + 284 + index * 4)));
			if (found != null)
			{
				break;
			}
			playerCount = *(int*)((nint)statePart + 348);
		}
		return found;
	}

	/// <summary>
	/// Shows the dialog stored at inner +852 with the type at +880 only when a type is set (not -1)
	/// and the shown flag at +848 is clear. The flag is set afterwards in every case, so no later
	/// call shows anything while it stays set.
	/// </summary>
	internal static void GameStatePrototype_ShowPendingDialog(GameStatePrototype* statePart)
	{
		int dialogType = *(int*)((nint)statePart + 880);
		if (dialogType != -1 && *(byte*)((nint)statePart + 848) == 0)
		{
			*(sbyte*)((nint)statePart + 848) = 1;
			GameStatePrototype_ShowDialog((GameStatePrototype*)((nint)statePart - 36), StringCStr((std.basic_string*)((nint)statePart + 852)), (DialogType)dialogType);
		}
		*(sbyte*)((nint)statePart + 848) = 1;
	}

	internal static float GameStatePrototype_GetGameTime(GameStatePrototype* state)
	{
		return *(float*)((nint)state + 184);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GameStatePrototype_IsBusy(GameStatePrototype* state)
	{
		return *(byte*)((nint)state + 408) != 0
			|| *(byte*)((nint)state + 409) != 0
			|| *(byte*)((nint)state + 410) != 0;
	}

	internal static void GameStatePrototype_ResetPlayers(GameStatePrototype* statePart)
	{
		for (int index = 0; index < *(int*)((nint)statePart + 348); index++)
		{
			Player_Reset((Player*)(nint)(*(int*)((nint)statePart + 284 + index * 4)));
		}
	}

	/// <summary>
	/// Bounds are min X +264, max X +268, min Y +272 and max Y +276. The comparisons are strict, so
	/// a point exactly on an edge counts as inside.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GameStatePrototype_IsOutOfBounds(GameStatePrototype* state, float xPhysics, float yPhysics)
	{
		return xPhysics > *(float*)((nint)state + 268)
			|| xPhysics < *(float*)((nint)state + 264)
			|| yPhysics > *(float*)((nint)state + 276)
			|| yPhysics < *(float*)((nint)state + 272);
	}

	/// <summary>
	/// False when there is no current player; otherwise true for any status at player +8 other than
	/// 3. IsCurrentPlayerReady instead requires status 2.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GameStatePrototype_IsCurrentPlayerAlive(GameStatePrototype* statePart)
	{
		Player* player = GameStatePrototype_GetCurrentPlayer((GameStatePrototype*)((nint)statePart - 36));
		if (player != null)
		{
			return *(int*)((nint)player + 8) != 3;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GameStatePrototype_IsCurrentPlayerReady(GameStatePrototype* state)
	{
		Player* player = GameStatePrototype_GetCurrentPlayer(state);
		if (player != null)
		{
			return *(int*)((nint)player + 8) == 2;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GameStatePrototype_IsGameOver(GameStatePrototype* state)
	{
		return *(int*)((nint)state + 188) == 3;
	}

	/// <summary>
	/// Inner +136 is full +172, the same camera that HandleScroll adjusts.
	/// </summary>
	internal static void GameStatePrototype_ResetCameraZoom(GameStatePrototype* statePart)
	{
		const float DefaultCameraZoom = 0.705f;
		Camera_SetZoom((Camera*)((nint)statePart + 136), DefaultCameraZoom);
	}

	internal static ushort GameStatePrototype_GetVersion(GameStatePrototype* state)
	{
		return 11;
	}

	/// <summary>
	/// SetUid and NotifyManager skip a null manager slot; StartManager and StopManager pass it on
	/// without checking.
	/// </summary>
	internal static void GameStatePrototype_SetUid(GameStatePrototype* statePart, sbyte* uid)
	{
		GameManager* gameManager = (GameManager*)(nint)(*(int*)((nint)statePart + 20));
		if (gameManager != null)
		{
			GameManager_SetSessionName(gameManager, uid);
		}
	}

	internal static void GameStatePrototype_OnIdle(GameStatePrototype* state)
	{
	}

	internal static void GameStatePrototype_NotifyManager(GameStatePrototype* statePart)
	{
		GameManager* gameManager = (GameManager*)(nint)(*(int*)((nint)statePart + 20));
		if (gameManager != null)
		{
			GameManager_Notify(gameManager);
		}
	}

	internal static void GameStatePrototype_StartManager(GameStatePrototype* statePart)
	{
		GameManager_Start((GameManager*)(nint)(*(int*)((nint)statePart + 20)));
	}

	internal static void GameStatePrototype_StopManager(GameStatePrototype* statePart)
	{
		GameManager_Stop((GameManager*)(nint)(*(int*)((nint)statePart + 20)));
	}

	/// <summary>
	/// Adds 48 to the manager pointer held at inner +20, returning the address of the string inside
	/// the GameManager rather than a copy.
	/// </summary>
	internal static std.basic_string* GameStatePrototype_GetSessionName(GameStatePrototype* statePart)
	{
		return (std.basic_string*)(nint)(*(int*)((nint)statePart + 20) + 48);
	}

	/// <summary>
	/// One cursor is shared by all players, so each player writes its entries after those of the
	/// previous player.
	/// </summary>
	internal static void GameStatePrototype_CollectCharacterSyncInfo(GameStatePrototype* statePart, std.CharacterSyncInfoVector* characterSyncInfoArray, int* currentIndex)
	{
		for (int index = 0; index < *(int*)((nint)statePart + 348); index++)
		{
			Player_SerializeCreateCharacterAction((Player*)(nint)(*(int*)((nint)statePart + 284 + index * 4)), characterSyncInfoArray, currentIndex);
		}
	}

	/// <summary>
	/// Shares one cursor across all players the same way, passing each player to
	/// Player_DeserializePlayerSyncData.
	/// </summary>
	internal static void GameStatePrototype_CollectPlayerSyncInfo(GameStatePrototype* statePart, std.PlayerSyncInfoVector* playerSyncInfoArray, int* currentIndex)
	{
		for (int index = 0; index < *(int*)((nint)statePart + 348); index++)
		{
			Player_DeserializePlayerSyncData((Player*)(nint)(*(int*)((nint)statePart + 284 + index * 4)), playerSyncInfoArray, currentIndex);
		}
	}

	/// <summary>
	/// Idle means every bullet is finished and the playing-effect vector, found 4 bytes into the
	/// object held at +52, is empty. Its element count is (end - begin) / 44, with 44 bytes per
	/// element.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GameStatePrototype_IsIdle(GameStatePrototype* state)
	{
		if (!AreAllBulletsDone(*(int*)((nint)state + 48)))
		{
			return false;
		}
		std.PlayingEffectDefineVector* queue = (std.PlayingEffectDefineVector*)(nint)(*(int*)((nint)state + 52) + 4);
		return (*(int*)((nint)queue + 16) - *(int*)((nint)queue + 12)) / 44 == 0;
	}

	/// <summary>
	/// Only the scroll command is consumed: the value goes into camera +48, and CameraClamp then
	/// brings it back into range.
	/// </summary>
	internal static HandleResultType GameStatePrototype_HandleScroll(GameStatePrototype* state, ButtonCommand command, float scrollValue)
	{
		if (command == ButtonCommand.Scroll)
		{
			Camera* camera = (Camera*)((nint)state + 172);
			*(float*)((nint)camera + 48) = scrollValue;
			CameraClamp(camera);
			return HandleResultType.Handled;
		}
		return HandleResultType.NotHandled;
	}

	/// <summary>
	/// When the tab flag at +836 is set, the touch goes to the tab handler. Otherwise the point
	/// maps to a 64-pixel grid slot, row + 5 × column. Example: x 130, y 70 gives row 1, and column
	/// 2 (the truncation of -2.03 is -2, negated by the subtraction), so slot 11. Slots from 14 up
	/// select None, and the result is stored at +832.
	/// </summary>
	internal static HandleResultType GameStatePrototype_HandleWeaponTouch(GameStatePrototype* state, float x, float y)
	{
		if (*(byte*)((nint)state + 836) != 0)
		{
			return GameStatePrototype_HandleWeaponTabTouch(state, x, y);
		}
		int slot = (int)(y * 0.015625) - (int)(x * -0.015625) * 5;
		WeaponType weapon = slot < 14 ? (WeaponType)slot : WeaponType.None;
		*(int*)((nint)state + 832) = (int)weapon;
		return HandleResultType.Handled;
	}

	internal static void GameStatePrototype_GetCell(GameStatePrototype* state, float x, float y, int* col, int* row)
	{
		PhysicsToCell(x, y, col, row);
	}

	internal static Brick* GameStatePrototype_GetBrickAt(GameStatePrototype* statePart, int col, int row)
	{
		return GameStatePrototype_FindBrick((GameStatePrototype*)((nint)statePart - 36), col, row);
	}

	internal static Character* GameStatePrototype_FindCharacterInRect(GameStatePrototype* statePart, float x, float y, float width, float height, Character* exceptCharacter)
	{
		for (int index = 0; index < *(int*)((nint)statePart + 348); index++)
		{
			Character* character = Player_SearchCharacterFromPointWithExcept((Player*)(nint)(*(int*)((nint)statePart + 284 + index * 4)), x, y, width, height, exceptCharacter);
			if (character != null)
			{
				return character;
			}
		}
		return null;
	}

	/// <summary>
	/// With a background, blending is switched off for the opaque texture. The flush happens before
	/// blending is switched back on, so the texture is drawn unblended. Without one, pending draws
	/// are flushed before the color changes, a 480×320 rectangle is filled, and the color is reset
	/// to white so later draws are not tinted.
	/// </summary>
	internal static void GameStatePrototype_RenderBackground(GameStatePrototype* state, JRenderer* renderer)
	{
		const uint GlBlend = 0x0BE2;
		BackgrndRenderer* background = (BackgrndRenderer*)(nint)(*(int*)((nint)state + 840));
		if (background != null)
		{
			glDisable(GlBlend);
			JRenderer_RenderTexture(renderer, *(int*)((nint)background + 12), 0f, 0f);
			JRenderer_Flush(renderer);
			glEnable(GlBlend);
		}
		else
		{
			JRenderer_Flush(renderer);
			glColor4f(0.46666667f, 0.8039216f, 0.92941177f, 1f);
			JRenderer_FillRect(renderer, 0, 0, 480, 320);
			JRenderer_Flush(renderer);
			glColor4f(1f, 1f, 1f, 1f);
		}
	}

	internal static void GameStatePrototype_PlayEffect(GameStatePrototype* state, EffectAnimType effectAnimType, float x, float y)
	{
		AddPlayingEffect(*(int*)((nint)state + 16), effectAnimType, x, y);
	}

	internal static void GameStatePrototype_IncrementCounter(GameStatePrototype* state)
	{
		*(int*)((nint)state + 816) = *(int*)((nint)state + 816) + 1;
	}

	/// <summary>
	/// Works only for indices 0 and 1: each checks the other of the first two player slots (+324 or
	/// +320). Any other index returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GameStatePrototype_IsOpponentDefeated(GameStatePrototype* state)
	{
		int currentIndex = *(int*)((nint)state + 388);
		if (currentIndex == 0)
		{
			return Player_IsDefeated((Player*)(nint)(*(int*)((nint)state + 324)));
		}
		if (currentIndex == 1)
		{
			return Player_IsDefeated((Player*)(nint)(*(int*)((nint)state + 320)));
		}
		return false;
	}

	/// <summary>
	/// Scans the checkpoint's column from its own row down to -20 and up to 20. Each scan stops at
	/// the first normal brick, recording the last row before it. Example: checkpoint row 5 with a
	/// normal brick at row 2 gives minRow 3. If a scan stops at its first step, its output is not
	/// written.
	/// </summary>
	internal static void GameStatePrototype_GetCheckPointRowRange(GameStatePrototype* state, Brick* checkPointBrick, int* minRow, int* maxRow)
	{
		int col = *(int*)((nint)checkPointBrick + 100);
		int row = *(int*)((nint)checkPointBrick + 104);
		for (int upper = row; upper >= -20; upper--)
		{
			Brick* brick = GameStatePrototype_FindBrick(state, col, upper);
			if (brick != null && *(int*)((nint)brick + 108) == (int)BrickType.BT_NORMAL)
			{
				break;
			}
			*minRow = upper;
		}
		for (int lower = row; lower <= 20; lower++)
		{
			Brick* brick = GameStatePrototype_FindBrick(state, col, lower);
			if (brick != null && *(int*)((nint)brick + 108) == (int)BrickType.BT_NORMAL)
			{
				break;
			}
			*maxRow = lower;
		}
	}

	/// <summary>
	/// A weapon value outside the table leaves bulletType at its default (0) before the ammo check.
	/// Example: weapon 2 maps to bullet type 21.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GameStatePrototype_CanUseWeapon(GameStatePrototype* statePart, WeaponType weaponType)
	{
		BulletType bulletType = default;
		int weaponIndex = (int)weaponType;
		if (weaponIndex >= 0 && weaponIndex < WeaponBulletTypes.Length)
		{
			bulletType = (BulletType)WeaponBulletTypes[weaponIndex];
		}
		return GameStatePrototype_HasAmmo((GameStatePrototype*)((nint)statePart - 36), bulletType);
	}

	internal static int GameStatePrototype_GetSelectedStage(GameStatePrototype* state)
	{
		return *(int*)((nint)state + 844);
	}

	/// <summary>
	/// The iterator gets the first word of the vector as its owner and begin (+12) as its position.
	/// A begin beyond end (+16) is reported through _invalid_parameter_noinfo.
	/// </summary>
	internal static std.BrickPointerVectorIterator* BrickVector_Begin(std.BrickPointerVector* vector, std.BrickPointerVectorIterator* result)
	{
		Brick** first = (Brick**)(nint)(*(int*)((nint)vector + 12));
		*(int*)result = 0;
		if ((nuint)first > (uint)*(int*)((nint)vector + 16))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)vector;
		*(int*)((nint)result + 4) = (int)(nint)first;
		return result;
	}

	/// <summary>
	/// Size is (end - begin) / 4. A position at or beyond it is reported, for example position 3 of
	/// a 3-element vector. The element address is begin + 4 × position.
	/// </summary>
	internal static Brick** BrickVector_At(std.BrickPointerVector* vector, uint _Pos)
	{
		int first = *(int*)((nint)vector + 12);
		if (_Pos >= (uint)((*(int*)((nint)vector + 16) - first) >> 2))
		{
			_invalid_parameter_noinfo();
		}
		return (Brick**)(nint)(first + (int)(_Pos * 4u));
	}

	/// <summary>
	/// Handles three cases after self-assignment and an empty source. If the source fits in the
	/// current size, it copies over the existing elements and moves end. If it fits in the
	/// capacity, it overwrites the existing elements and appends the rest after them; for example,
	/// size 2, capacity 4 and source 3 overwrite 2 and append 1. Otherwise the buffer is freed and
	/// an exact-size one allocated. Allocate zeroes the fields first, and it cannot fail here
	/// because an empty source was already handled.
	/// </summary>
	internal static std.BulletPointerVector* BulletVector_Assign(std.BulletPointerVector* vector, std.BulletPointerVector* _Right)
	{
		if (vector == _Right)
		{
			return vector;
		}
		int rightFirst = *(int*)((nint)_Right + 12);
		int rightLast = *(int*)((nint)_Right + 16);
		int rightCount = (rightLast - rightFirst) >> 2;
		if (rightCount == 0)
		{
			BulletVector_Clear(vector);
			return vector;
		}
		int first = *(int*)((nint)vector + 12);
		int size = (*(int*)((nint)vector + 16) - first) >> 2;
		if ((uint)rightCount <= (uint)size)
		{
			CopyBullets((BulletBase**)(nint)rightFirst, (BulletBase**)(nint)rightLast, (BulletBase**)(nint)first);
			*(int*)((nint)vector + 16) = ((*(int*)((nint)_Right + 16) - *(int*)((nint)_Right + 12)) >> 2) * 4 + *(int*)((nint)vector + 12);
			return vector;
		}
		int capacity = first == 0 ? 0 : (*(int*)((nint)vector + 20) - first) >> 2;
		if ((uint)rightCount <= (uint)capacity)
		{
			BulletBase** rightStart = (BulletBase**)(nint)(*(int*)((nint)_Right + 12));
			BulletBase** rightMiddle = (BulletBase**)((nint)rightStart + size * 4);
			CopyBullets(rightStart, rightMiddle, (BulletBase**)(nint)first);
			*(int*)((nint)vector + 16) = (int)(nint)BulletVector_CopyUninitialized(vector, rightMiddle, (BulletBase**)(nint)(*(int*)((nint)_Right + 16)), (BulletBase**)(nint)(*(int*)((nint)vector + 16)));
		}
		else
		{
			if (first != 0)
			{
				delete((void*)(nint)first);
			}
			uint newCount = (uint)((*(int*)((nint)_Right + 16) - *(int*)((nint)_Right + 12)) >> 2);
			if (BulletVector_Allocate(vector, newCount))
			{
				*(int*)((nint)vector + 16) = (int)(nint)BulletVector_CopyUninitialized(vector, (BulletBase**)(nint)(*(int*)((nint)_Right + 12)), (BulletBase**)(nint)(*(int*)((nint)_Right + 16)), (BulletBase**)(nint)(*(int*)((nint)vector + 12)));
			}
		}
		return vector;
	}

	internal static BulletBase** BulletVector_At(std.BulletPointerVector* vector, uint _Pos)
	{
		int first = *(int*)((nint)vector + 12);
		if (_Pos >= (uint)((*(int*)((nint)vector + 16) - first) >> 2))
		{
			_invalid_parameter_noinfo();
		}
		return (BulletBase**)(nint)(first + (int)(_Pos * 4u));
	}

	/// <summary>
	/// Both overloads report a missing owner or owners that differ, then compare only the position
	/// words at +4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IteratorNotEquals(std.nv* iterator, std.nv* _Right)
	{
		int container = *(int*)iterator;
		if (container == 0 || container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)iterator + 4) != *(int*)((nint)_Right + 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IteratorNotEquals(std.nw* iterator, std.nw* _Right)
	{
		int container = *(int*)iterator;
		if (container == 0 || container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)iterator + 4) != *(int*)((nint)_Right + 4);
	}

	/// <summary>
	/// Each DeleteBuffer overload frees the pointer held in the first word of the holder.
	/// </summary>
	internal static void DeleteBuffer(std.BrickPointerVectorAuxBase* holder)
	{
		delete((void*)(nint)(*(int*)holder));
	}

	internal static void DeleteBuffer(std.BulletPointerVectorAuxBase* holder)
	{
		delete((void*)(nint)(*(int*)holder));
	}

	internal static void DeleteBuffer(std.og* holder)
	{
		delete((void*)(nint)(*(int*)holder));
	}

	internal static void DeleteBuffer(std.PlayerPointerVectorAuxBase* holder)
	{
		delete((void*)(nint)(*(int*)holder));
	}

	/// <summary>
	/// Writes the value read through _Val into _Count consecutive slots and returns the slot after
	/// the last one. Example: a count of 3 returns _Ptr + 3, and a count of 0 writes nothing.
	/// </summary>
	internal static Brick** BrickVector_Fill(std.BrickPointerVector* vector, Brick** _Ptr, uint _Count, Brick** _Val)
	{
		Brick** cursor = _Ptr;
		for (uint remaining = _Count; remaining > 0u; remaining--)
		{
			*cursor = *_Val;
			cursor++;
		}
		return _Ptr + _Count;
	}

	/// <summary>
	/// Zeroes begin, end and capacity-end first, so an empty vector has no buffer. Zero capacity
	/// returns false. Capacities above 0x3FFFFFFF throw, because four bytes each would no longer
	/// fit in 32 bits. On success end equals begin and capacity-end is begin + 4 × capacity.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool BulletVector_Allocate(std.BulletPointerVector* vector, uint _Capacity)
	{
		*(int*)((nint)vector + 12) = 0;
		*(int*)((nint)vector + 16) = 0;
		*(int*)((nint)vector + 20) = 0;
		if (_Capacity == 0u)
		{
			return false;
		}
		if (_Capacity > 0x3FFFFFFFu)
		{
			BulletVector_ThrowLengthError();
		}
		BulletBase** buffer = BulletAllocator_Allocate((std.BulletPointerAllocator*)((nint)vector + 8), _Capacity);
		*(int*)((nint)vector + 12) = (int)(nint)buffer;
		*(int*)((nint)vector + 16) = (int)(nint)buffer;
		*(int*)((nint)vector + 20) = (int)((nint)buffer + (int)_Capacity * 4);
		return true;
	}

	internal static BulletBase** BulletVector_Fill(std.BulletPointerVector* vector, BulletBase** _Ptr, uint _Count, BulletBase** _Val)
	{
		BulletBase** cursor = _Ptr;
		for (uint remaining = _Count; remaining > 0u; remaining--)
		{
			*cursor = *_Val;
			cursor++;
		}
		return _Ptr + _Count;
	}

	/// <summary>
	/// The count is ignored; the whole block is freed in one call.
	/// </summary>
	internal static void Deallocate(std.BulletPointerAllocator* allocator, BulletBase** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal static Player** PlayerVector_Fill(std.PlayerPointerVector* vector, Player** _Ptr, uint _Count, Player** _Val)
	{
		Player** cursor = _Ptr;
		for (uint remaining = _Count; remaining > 0u; remaining--)
		{
			*cursor = *_Val;
			cursor++;
		}
		return _Ptr + _Count;
	}

	internal static void Deallocate(std.BrickPointerAllocator* allocator, Brick** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal static void Deallocate(std.PlayerPointerAllocator* allocator, Player** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Forward copy with memmove_s, so overlapping ranges are copied correctly. Returns the
	/// destination slot after the last one copied, for example _Dest + 3 for three elements.
	/// </summary>
	internal static BulletBase** CopyBullets(BulletBase** _First, BulletBase** _Last, BulletBase** _Dest)
	{
		int count = (int)((nint)_Last - (nint)_First >> 2);
		int byteCount = count * 4;
		if (count > 0)
		{
			memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return (BulletBase**)((nint)_Dest + byteCount);
	}

	/// <summary>
	/// Same copy as CopyBullets: it fills raw slots from _Ptr and returns where the new end is,
	/// which callers store as the vector's end.
	/// </summary>
	internal static BulletBase** BulletVector_CopyUninitialized(std.BulletPointerVector* vector, BulletBase** _First, BulletBase** _Last, BulletBase** _Ptr)
	{
		uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
		int byteCount = (int)count * 4;
		if (count > 0u)
		{
			memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return (BulletBase**)((nint)_Ptr + byteCount);
	}

	internal static Brick** BrickVector_CopyUninitialized(std.BrickPointerVector* vector, Brick** _First, Brick** _Last, Brick** _Ptr)
	{
		uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
		int byteCount = (int)count * 4;
		if (count > 0u)
		{
			memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return (Brick**)((nint)_Ptr + byteCount);
	}

	/// <summary>
	/// _Dest is the end of the target range. The elements land in the slots just before it, and the
	/// start of that range is returned. Example: three elements go to _Dest - 3 through _Dest - 1.
	/// </summary>
	internal static Brick** CopyBricksBackward(Brick** _First, Brick** _Last, Brick** _Dest)
	{
		int count = (int)((nint)_Last - (nint)_First >> 2);
		int byteCount = count * 4;
		Brick** start = (Brick**)((nint)_Dest - byteCount);
		if (count > 0)
		{
			memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return start;
	}

	/// <summary>
	/// Moving copies only the pointer values, so this matches BulletVector_CopyUninitialized.
	/// </summary>
	internal static BulletBase** BulletVector_MoveUninitialized(std.BulletPointerVector* vector, BulletBase** _First, BulletBase** _Last, BulletBase** _Ptr)
	{
		uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
		int byteCount = (int)count * 4;
		if (count > 0u)
		{
			memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return (BulletBase**)((nint)_Ptr + byteCount);
	}

	/// <summary>
	/// As with CopyBricksBackward, the range ends at _Dest and its start is returned.
	/// </summary>
	internal static BulletBase** CopyBulletsBackward(BulletBase** _First, BulletBase** _Last, BulletBase** _Dest)
	{
		int count = (int)((nint)_Last - (nint)_First >> 2);
		int byteCount = count * 4;
		BulletBase** start = (BulletBase**)((nint)_Dest - byteCount);
		if (count > 0)
		{
			memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
		}
		return start;
	}
}
