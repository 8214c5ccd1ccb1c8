using System.Runtime.InteropServices;

/// <summary>
/// The session's own helpers beside Module1.GameState (GameStatePrototype_*) and Module1.PlayersAndXml (Player::).
/// State layout they add: +412 the level's bricks, a vector of Brick* (std.BrickPointerVector) kept sorted by
/// _CompareDummyBrick_; +920 the shown dialog's type and +924 its text (std::string).
/// The objects held as ints at +16 and +52 keep their playing effects (44-byte records) in a vector
/// at their +4, the one at +48 its bullets (std.BulletPointerVector) at its +4, the one at +44 (ActionManager) its
/// actions at +8.
/// </summary>
internal unsafe partial class Module1
{
	/// <summary>
	/// GameManager: +0 owning state, +4 the state's context int, +16 started, +20 notice pending,
	/// +48 session name, +76 NetworkManager*, +84 owned block.
	/// </summary>
	internal static GameManager* GameManager_Construct(GameManager* manager, BaseGameState* state, int context)
	{
		*(int*)manager = (int)(nint)state;
		*(int*)((nint)manager + 4) = context;
		*(int*)((nint)manager + 16) = 0;
		*(int*)((nint)manager + 20) = 0;
		*(int*)((nint)manager + 48) = 0;
		*(int*)((nint)manager + 52) = 0;
		*(int*)((nint)manager + 76) = 0;
		*(int*)((nint)manager + 84) = 0;
		return manager;
	}

	/// <summary>
	/// Starts disabled with nothing to plan for: no brick helper or side lists yet, own id -1,
	/// count 0. It fills the state's action queue (+44).
	/// </summary>
	internal static ActionGeneratorAI* ActionGeneratorAI_Construct(ActionGeneratorAI* generator, BaseGameState* state)
	{
		*(int*)((nint)generator + 4) = (int)(nint)state;
		*(int*)((nint)generator + 8) = *(int*)((nint)state + 44);
		*(int*)((nint)generator + 16) = 0;
		*(int*)((nint)generator + 20) = 0;
		*(int*)((nint)generator + 24) = -1;
		*(sbyte*)((nint)generator + 28) = 0;
		*(int*)((nint)generator + 32) = 0;
		return generator;
	}

	internal static void GameManager_ClearSession(GameManager* manager)
	{
		*(int*)((nint)manager + 20) = 0;
		StringDestruct((std.basic_string*)((nint)manager + 48));
	}

	/// <summary>
	/// Queues a disconnect to the peer and sends it at once, as SendNetworkPacket sends, then
	/// forgets the host and the peer.
	/// </summary>
	internal static void NetworkManager_Disconnect(NetworkManager* network)
	{
		if (*(int*)((nint)network + 4) != 0 && *(int*)((nint)network + 8) != 0)
		{
			enet_peer_disconnect((_ENetPeer*)(nint)(*(int*)((nint)network + 8)), 0u);
			_ENetHost* host = (_ENetHost*)(nint)(*(int*)((nint)network + 4));
			*(int*)((nint)host + 40) = (int)(timeGetTime() - ENetTimeBase);
			enet_protocol_send_outgoing_commands(host, 0, 0);
		}
		*(int*)((nint)network + 4) = 0;
		*(int*)((nint)network + 8) = 0;
	}

	internal static void GameStatePrototype_DeleteBricks(GameStatePrototype* state)
	{
		std.BrickPointerVector* bricks = (std.BrickPointerVector*)((nint)state + 412);
		for (int first = *(int*)((nint)bricks + 12); first != *(int*)((nint)bricks + 16); first += 4)
		{
			delete(*(int*)(nint)first);
		}
		*(int*)((nint)bricks + 16) = *(int*)((nint)bricks + 12);
	}

	internal static void GameStatePrototype_DeletePlayers(GameStatePrototype* state)
	{
		for (int index = 0; index < *(int*)((nint)state + 384); index++)
		{
			Player* player = (Player*)(nint)(*(int*)((nint)state + 320 + index * 4));
			for (int characterIndex = 0; characterIndex < *(int*)((nint)player + 104); characterIndex++)
			{
				delete(*(int*)((nint)player + 40 + characterIndex * 4));
			}
			delete((void*)player);
			*(int*)((nint)state + 320 + index * 4) = 0;
		}
		*(int*)((nint)state + 384) = 0;
		*(int*)((nint)state + 388) = -1;
	}

	internal static void GameStatePrototype_DeleteBullets(GameStatePrototype* state)
	{
		std.BulletPointerVector* bullets = (std.BulletPointerVector*)(nint)(*(int*)((nint)state + 48) + 4);
		for (int first = *(int*)((nint)bullets + 12); first != *(int*)((nint)bullets + 16); first += 4)
		{
			delete(*(int*)(nint)first);
		}
		*(int*)((nint)bullets + 16) = *(int*)((nint)bullets + 12);
	}

	/// <summary>
	/// Drops every queued action of the ActionManager (vector of ActionBase* at +8).
	/// </summary>
	internal static void ActionManager_Clear(int actionManager)
	{
		int actions = actionManager + 8;
		for (int first = *(int*)(nint)(actions + 12); first != *(int*)(nint)(actions + 16); first += 4)
		{
			delete(*(int*)(nint)first);
		}
		*(int*)(nint)(actions + 16) = *(int*)(nint)(actions + 12);
	}

	/// <summary>
	/// The session runs under the uid it is given: it becomes the session name.
	/// </summary>
	internal static void GameManager_SetSessionName(GameManager* manager, sbyte* uid)
	{
		StringAssign((std.basic_string*)((nint)manager + 48), uid);
	}

	internal static void GameManager_Notify(GameManager* manager)
	{
		*(int*)((nint)manager + 20) = 1;
	}

	internal static void GameManager_Start(GameManager* manager)
	{
		*(int*)((nint)manager + 16) = 1;
	}

	internal static void GameManager_Stop(GameManager* manager)
	{
		*(int*)((nint)manager + 16) = 0;
	}

	/// <summary>
	/// A new round: full life again, then the turn state is cleared as in Character_ResetForTurn.
	/// </summary>
	internal static void Character_ResetForRound(Character* character)
	{
		*(float*)((nint)character + 120) = *(float*)((nint)character + 116);
		Character_ResetForTurn(character);
	}

	/// <summary>
	/// A new turn: no walking either way and no aiming handle held.
	/// </summary>
	internal static void Character_ResetForTurn(Character* character)
	{
		*(sbyte*)((nint)character + 128) = 0;
		*(sbyte*)((nint)character + 129) = 0;
		*(sbyte*)((nint)character + 144) = 0;
	}

	internal static void Player_Reset(Player* player)
	{
		*(int*)((nint)player + 8) = 0;
		*(int*)((nint)player + 108) = 0;
	}

	/// <summary>
	/// Defeated when no character of the player is alive.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool Player_IsDefeated(Player* player)
	{
		for (int index = 0; index < *(int*)((nint)player + 104); index++)
		{
			if (CharacterIsAlive((Character*)(nint)(*(int*)((nint)player + 40 + index * 4))))
			{
				return false;
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool Player_IsCharacterAlive(Player* player, int character)
	{
		return CharacterIsAlive((Character*)(nint)character);
	}

	/// <summary>
	/// CharacterSyncInfo (48 bytes): +0/+4 body position, +8 life, +12 max life, +16/+20 target,
	/// +24 attack kind, +28 facing left; the rest zero.
	/// </summary>
	internal static void Character_WriteSyncInfo(int character, int record)
	{
		int body = *(int*)(nint)(character + 76);
		for (int offset = 0; offset < 48; offset += 4)
		{
			*(int*)(nint)(record + offset) = 0;
		}
		*(float*)(nint)record = *(float*)(nint)(body + 8);
		*(float*)(nint)(record + 4) = *(float*)(nint)(body + 12);
		*(float*)(nint)(record + 8) = *(float*)(nint)(character + 120);
		*(float*)(nint)(record + 12) = *(float*)(nint)(character + 116);
		*(float*)(nint)(record + 16) = *(float*)(nint)(character + 136);
		*(float*)(nint)(record + 20) = *(float*)(nint)(character + 140);
		*(int*)(nint)(record + 24) = *(int*)(nint)(character + 132);
		*(int*)(nint)(record + 28) = *(byte*)(nint)(character + 156);
	}

	/// <summary>
	/// The body position (b2Body +8/+12, physics units) lies in the rectangle, edges included.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool Character_IsInRect(Character* character, float x, float y, float width, float height)
	{
		int body = *(int*)((nint)character + 76);
		float bodyX = *(float*)(nint)(body + 8);
		float bodyY = *(float*)(nint)(body + 12);
		return bodyX >= x && bodyX <= x + width && bodyY >= y && bodyY <= y + height;
	}

	internal static void GameStatePrototype_ShowDialog(GameStatePrototype* state, sbyte* text, DialogType dialogType)
	{
		*(int*)((nint)state + 920) = (int)dialogType;
		StringAssign((std.basic_string*)((nint)state + 924), text);
	}

	internal static void Camera_SetZoom(Camera* camera, float zoom)
	{
		*(float*)((nint)camera + 48) = zoom;
		CameraClamp(camera);
	}

	/// <summary>
	/// True when every bullet in flight is done.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AreAllBulletsDone(int bulletHolder)
	{
		std.BulletPointerVector* bullets = (std.BulletPointerVector*)(nint)(bulletHolder + 4);
		for (int first = *(int*)((nint)bullets + 12); first != *(int*)((nint)bullets + 16); first += 4)
		{
			if (*(byte*)(nint)(*(int*)(nint)first + 132) == 0)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The weapon panel is folded (+836): only its first cell, the tab, takes a touch, and opens it.
	/// </summary>
	internal static HandleResultType GameStatePrototype_HandleWeaponTabTouch(GameStatePrototype* state, float x, float y)
	{
		if (x >= 0f && x < 64f && y >= 0f && y < 64f)
		{
			*(sbyte*)((nint)state + 836) = 0;
			return HandleResultType.Handled;
		}
		return HandleResultType.NotHandled;
	}

	/// <summary>
	/// Physics position to brick cell: 100 / 32 cells a unit, rounded half away from zero, as
	/// CheckBrick does.
	/// </summary>
	internal static void PhysicsToCell(float x, float y, int* col, int* row)
	{
		float column = (float)(x * 100.0 * 0.03125);
		float line = (float)(y * 100.0 * 0.03125);
		*col = (int)(column + (x > 0f ? 0.5f : -0.5f));
		*row = (int)(line + (y > 0f ? 0.5f : -0.5f));
	}

	/// <summary>
	/// Binary search of the sorted brick vector with a dummy brick holding the cell. The map's rows
	/// run from -20 to 20; other cells simply find nothing.
	/// </summary>
	internal static Brick* GameStatePrototype_FindBrick(GameStatePrototype* state, int col, int row)
	{
		std.BrickPointerVector* bricks = (std.BrickPointerVector*)((nint)state + 412);
		byte* dummy = stackalloc byte[116];
		*(int*)(dummy + 100) = col;
		*(int*)(dummy + 104) = row;
		uint low = 0;
		uint high = (uint)((*(int*)((nint)bricks + 16) - *(int*)((nint)bricks + 12)) >> 2);
		while (low < high)
		{
			uint middle = (low + high) / 2;
			if (_CompareDummyBrick_(*BrickVector_At(bricks, middle), (Brick*)dummy))
			{
				low = middle + 1;
			}
			else
			{
				high = middle;
			}
		}
		if (low < (uint)((*(int*)((nint)bricks + 16) - *(int*)((nint)bricks + 12)) >> 2))
		{
			Brick* brick = *BrickVector_At(bricks, low);
			if (!_CompareDummyBrick_((Brick*)dummy, brick))
			{
				return brick;
			}
		}
		return null;
	}

	/// <summary>
	/// A weapon can be used while the current player has ammunition for its bullet type: the 14
	/// player ints at +116 count it for bullet types 20 to 33.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GameStatePrototype_HasAmmo(GameStatePrototype* state, BulletType bulletType)
	{
		Player* player = GameStatePrototype_GetCurrentPlayer(state);
		int index = (int)bulletType - 20;
		if (player == null || index < 0 || index >= 14)
		{
			return false;
		}
		return *(int*)((nint)player + 116 + index * 4) > 0;
	}

	/// <summary>
	/// Appends a playing effect (44 bytes: +0 type, +4/+8 position, the rest zero) to the owner's
	/// vector at +4, doubling its storage when full.
	/// </summary>
	internal static void AddPlayingEffect(int owner, EffectAnimType effectAnimType, float x, float y)
	{
		int* record = stackalloc int[11];
		record[0] = (int)effectAnimType;
		*(float*)(record + 1) = x;
		*(float*)(record + 2) = y;
		VectorPushBack((void*)(nint)(owner + 4), 44u, record);
	}
}
