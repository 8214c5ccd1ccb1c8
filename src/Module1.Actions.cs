using System;

internal unsafe partial class Module1
{
	/// <summary>
	/// The common part of the 32 action constructors: every member after the head (strings,
	/// vectors, numbers) starts as all-zero, which is empty; then the type, the state and the tick
	/// the action is due on are set.
	/// </summary>
	private static ActionBase* ActionBaseConstruct(ActionBase* action, uint size, ActionType actionType, BaseGameState* state, int tick)
	{
		for (uint offset = 0; offset < size; offset++)
		{
			*(byte*)((nint)action + offset) = 0;
		}
		*(int*)((nint)action + 4) = (int)actionType;
		*(int*)((nint)action + 8) = (int)(nint)state;
		*(int*)((nint)action + 12) = tick;
		return action;
	}

	internal static ActionClientVersion* ActionClientVersion_Construct(ActionClientVersion* _this, BaseGameState* state, int tick)
	{
		return (ActionClientVersion*)ActionBaseConstruct((ActionBase*)_this, 84u, ActionType.ClientVersion, state, tick);
	}

	internal static ActionServerPlaygroundChosen* ActionServerPlaygroundChosen_Construct(ActionServerPlaygroundChosen* _this, BaseGameState* state, int tick)
	{
		return (ActionServerPlaygroundChosen*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.ServerPlaygroundChosen, state, tick);
	}

	internal static ActionPlayground* ActionPlayground_Construct(ActionPlayground* _this, BaseGameState* state, int tick)
	{
		return (ActionPlayground*)ActionBaseConstruct((ActionBase*)_this, 68u, ActionType.Playground, state, tick);
	}

	internal static ActionNotSameVersion* ActionNotSameVersion_Construct(ActionNotSameVersion* _this, BaseGameState* state, int tick)
	{
		return (ActionNotSameVersion*)ActionBaseConstruct((ActionBase*)_this, 20u, ActionType.NotSameVersion, state, tick);
	}

	internal static ActionRefused* ActionRefused_Construct(ActionRefused* _this, BaseGameState* state, int tick)
	{
		return (ActionRefused*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.Refused, state, tick);
	}

	internal static ActionClientReady* ActionClientReady_Construct(ActionClientReady* _this, BaseGameState* state, int tick)
	{
		return (ActionClientReady*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.ClientReady, state, tick);
	}

	internal static ActionClientPlaygroundLoaded* ActionClientPlaygroundLoaded_Construct(ActionClientPlaygroundLoaded* _this, BaseGameState* state, int tick)
	{
		return (ActionClientPlaygroundLoaded*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.ClientPlaygroundLoaded, state, tick);
	}

	internal static ActionInitTreasureManager* ActionInitTreasureManager_Construct(ActionInitTreasureManager* _this, BaseGameState* state, int tick)
	{
		return (ActionInitTreasureManager*)ActionBaseConstruct((ActionBase*)_this, 20u, ActionType.InitTreasureManager, state, tick);
	}

	internal static ActionSyncCurrentCharacter* ActionSyncCurrentCharacter_Construct(ActionSyncCurrentCharacter* _this, BaseGameState* state, int tick)
	{
		return (ActionSyncCurrentCharacter*)ActionBaseConstruct((ActionBase*)_this, 64u, ActionType.SyncCurrentCharacter, state, tick);
	}

	internal static ActionSyncAllCharacter* ActionSyncAllCharacter_Construct(ActionSyncAllCharacter* _this, BaseGameState* state, int tick)
	{
		return (ActionSyncAllCharacter*)ActionBaseConstruct((ActionBase*)_this, 64u, ActionType.SyncAllCharacter, state, tick);
	}

	internal static ActionWalkLeft* ActionWalkLeft_Construct(ActionWalkLeft* _this, BaseGameState* state, int tick)
	{
		return (ActionWalkLeft*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.WalkLeft, state, tick);
	}

	internal static ActionWalkRight* ActionWalkRight_Construct(ActionWalkRight* _this, BaseGameState* state, int tick)
	{
		return (ActionWalkRight*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.WalkRight, state, tick);
	}

	internal static ActionJump* ActionJump_Construct(ActionJump* _this, BaseGameState* state, int tick)
	{
		return (ActionJump*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.Jump, state, tick);
	}

	internal static ActionStop* ActionStop_Construct(ActionStop* _this, BaseGameState* state, int tick)
	{
		return (ActionStop*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.Stop, state, tick);
	}

	internal static ActionStopJump* ActionStopJump_Construct(ActionStopJump* _this, BaseGameState* state, int tick)
	{
		return (ActionStopJump*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.StopJump, state, tick);
	}

	internal static ActionChooseWeapon* ActionChooseWeapon_Construct(ActionChooseWeapon* _this, BaseGameState* state, int tick)
	{
		return (ActionChooseWeapon*)ActionBaseConstruct((ActionBase*)_this, 20u, ActionType.ChooseWeapon, state, tick);
	}

	internal static ActionAdjustTarget* ActionAdjustTarget_Construct(ActionAdjustTarget* _this, BaseGameState* state, int tick)
	{
		return (ActionAdjustTarget*)ActionBaseConstruct((ActionBase*)_this, 32u, ActionType.AdjustTarget, state, tick);
	}

	internal static ActionFire* ActionFire_Construct(ActionFire* _this, BaseGameState* state, int tick)
	{
		return (ActionFire*)ActionBaseConstruct((ActionBase*)_this, 68u, ActionType.Fire, state, tick);
	}

	internal static ActionSwitchToNextPlayer* ActionSwitchToNextPlayer_Construct(ActionSwitchToNextPlayer* _this, BaseGameState* state, int tick)
	{
		return (ActionSwitchToNextPlayer*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.SwitchToNextPlayer, state, tick);
	}

	internal static ActionResetTick* ActionResetTick_Construct(ActionResetTick* _this, BaseGameState* state, int tick)
	{
		return (ActionResetTick*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.ResetTick, state, tick);
	}

	internal static ActionPause* ActionPause_Construct(ActionPause* _this, BaseGameState* state, int tick)
	{
		return (ActionPause*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.Pause, state, tick);
	}

	internal static ActionResume* ActionResume_Construct(ActionResume* _this, BaseGameState* state, int tick)
	{
		return (ActionResume*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.Resume, state, tick);
	}

	internal static ActionExitGame* ActionExitGame_Construct(ActionExitGame* _this, BaseGameState* state, int tick)
	{
		return (ActionExitGame*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.ExitGame, state, tick);
	}

	internal static ActionServerChooingPlayground* ActionServerChooingPlayground_Construct(ActionServerChooingPlayground* _this, BaseGameState* state, int tick)
	{
		return (ActionServerChooingPlayground*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.ServerChooingPlayground, state, tick);
	}

	internal static ActionWIFIServerReady* ActionWIFIServerReady_Construct(ActionWIFIServerReady* _this, BaseGameState* state, int tick)
	{
		return (ActionWIFIServerReady*)ActionBaseConstruct((ActionBase*)_this, 80u, ActionType.WIFIServerReady, state, tick);
	}

	internal static ActionRetryCurrentPlayground* ActionRetryCurrentPlayground_Construct(ActionRetryCurrentPlayground* _this, BaseGameState* state, int tick)
	{
		return (ActionRetryCurrentPlayground*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.RetryCurrentPlayground, state, tick);
	}

	internal static ActionResultDialogDisplayed* ActionResultDialogDisplayed_Construct(ActionResultDialogDisplayed* _this, BaseGameState* state, int tick)
	{
		return (ActionResultDialogDisplayed*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.ResultDialogDisplayed, state, tick);
	}

	internal static ActionWIFIDeviceIdREQ* ActionWIFIDeviceIdREQ_Construct(ActionWIFIDeviceIdREQ* _this, BaseGameState* state, int tick)
	{
		return (ActionWIFIDeviceIdREQ*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.WIFIDeviceIdREQ, state, tick);
	}

	internal static ActionWIFIDeviceIdACK* ActionWIFIDeviceIdACK_Construct(ActionWIFIDeviceIdACK* _this, BaseGameState* state, int tick)
	{
		return (ActionWIFIDeviceIdACK*)ActionBaseConstruct((ActionBase*)_this, 44u, ActionType.WIFIDeviceIdACK, state, tick);
	}

	internal static ActionResendOpponentScore* ActionResendOpponentScore_Construct(ActionResendOpponentScore* _this, BaseGameState* state, int tick)
	{
		return (ActionResendOpponentScore*)ActionBaseConstruct((ActionBase*)_this, 20u, ActionType.ResendOpponentScore, state, tick);
	}

	internal static ActionSetExplodePosition* ActionSetExplodePosition_Construct(ActionSetExplodePosition* _this, BaseGameState* state, int tick)
	{
		return (ActionSetExplodePosition*)ActionBaseConstruct((ActionBase*)_this, 24u, ActionType.SetExplodePosition, state, tick);
	}

	internal static ActionSetRemoteFire* ActionSetRemoteFire_Construct(ActionSetRemoteFire* _this, BaseGameState* state, int tick)
	{
		return (ActionSetRemoteFire*)ActionBaseConstruct((ActionBase*)_this, 16u, ActionType.SetRemoteFire, state, tick);
	}

	/// <summary>
	/// Writes a string as its length (4 bytes) then its characters, at the end of the written data.
	/// A buffer that cannot grow sets the failed byte and writes nothing.
	/// </summary>
	internal static void BinaryStream_WriteString(BinaryStream* stream, std.basic_string* text)
	{
		uint length = StringLength(text);
		uint end = (uint)*(int*)((nint)stream + 16);
		if (!BinaryStream_Reserve(stream, end + 4 + length))
		{
			*(sbyte*)((nint)stream + 4) = 1;
			return;
		}
		byte* buffer = (byte*)(*(int*)((nint)stream + 8));
		*(uint*)(buffer + end) = length;
		Buffer.MemoryCopy(StringCStr(text), buffer + end + 4, length, length);
		*(int*)((nint)stream + 16) = (int)(end + 4 + length);
	}

	/// <summary>
	/// Reads back what BinaryStream_WriteString wrote, from the read position. Reading past the written data sets the
	/// failed byte and leaves the string as it was.
	/// </summary>
	internal static void BinaryStream_ReadString(BinaryStream* stream, std.basic_string* text)
	{
		uint position = (uint)*(int*)((nint)stream + 20);
		uint end = (uint)*(int*)((nint)stream + 16);
		byte* buffer = (byte*)(*(int*)((nint)stream + 8));
		if (position + 4 > end || *(uint*)(buffer + position) > end - position - 4)
		{
			*(sbyte*)((nint)stream + 4) = 1;
			return;
		}
		uint length = *(uint*)(buffer + position);
		sbyte* data = (sbyte*)@new(length + 1);
		Buffer.MemoryCopy(buffer + position + 4, data, length, length);
		StringAssign(text, data);
		delete(data);
		*(int*)((nint)stream + 20) = (int)(position + 4 + length);
	}

	/// <summary>
	/// The brick code at a cell of the AI's grid: None where the cell is empty, OutOfRange for a
	/// cell outside the grid.
	/// </summary>
	internal static BrickType AIBrickHelper_GetBrickType(AIBrickHelper* helper, int col, int row)
	{
		int column = col - *(int*)helper;
		int line = row - *(int*)((nint)helper + 4);
		int colCount = *(int*)((nint)helper + 8);
		if (column < 0 || column >= colCount || line < 0 || line >= *(int*)((nint)helper + 12))
		{
			return BrickType.OutOfRange;
		}
		ushort* cells = (ushort*)(nint)(*(int*)((nint)helper + 16 + 12));
		return (BrickType)(short)cells[line * colCount + column];
	}

	/// <summary>
	/// The side of the character standing at a point, or -1 when nobody does. A character fills its
	/// cell (mCol, mRow) and the cell above it (FindNonBrickRange keeps those two rows clear);
	/// the point goes to a cell as in CheckBrick. <paramref name="info"/> (the shooter) is passed
	/// over. The context is the generator's std::vector of per-side std::vector&lt;CharacterInfo*&gt;.
	/// </summary>
	internal static int FindCharacterSideAt(int context, float x, float y, CharacterInfo* info)
	{
		float column = (float)(x * 100.0 * 0.03125);
		float row = (float)(y * 100.0 * 0.03125);
		int col = (int)(float)((double)(x > 0f ? 0.5f : -0.5f) + column);
		int line = (int)(float)((double)(y > 0f ? 0.5f : -0.5f) + row);
		int sideId = 0;
		for (int side = *(int*)(context + 12); side != *(int*)(context + 16); side += 24)
		{
			for (CharacterInfo** slot = (CharacterInfo**)(nint)(*(int*)(side + 12)); slot != (CharacterInfo**)(nint)(*(int*)(side + 16)); slot++)
			{
				CharacterInfo* character = *slot;
				if (character != info && *(int*)character == col && (*(int*)((nint)character + 4) == line || *(int*)((nint)character + 4) - 1 == line))
				{
					return sideId;
				}
			}
			sideId++;
		}
		return -1;
	}

	/// <summary>
	/// The AI's turn for its side: the first character of the side shoots. Every character of the
	/// other sides is a target; for each, shots over a range of angles and powers are traced with
	/// CheckIfParabolaHitsBrick (teammates may not be hurt) and the one RateWeaponTestResult scores
	/// highest is queued as an aim action and a fire action. Nothing is queued when every shot is
	/// refused.
	/// </summary>
	internal static void ActionGeneratorAI_GenerateShot(ActionGeneratorAI* generator)
	{
		*(int*)((nint)generator + 32) = *(int*)((nint)generator + 32) - 1;
		int sides = *(int*)((nint)generator + 20);
		int ownSide = *(int*)((nint)generator + 24);
		int firstSide = *(int*)(sides + 12);
		int own = firstSide + ownSide * 24;
		if (*(int*)(own + 12) == *(int*)(own + 16))
		{
			return;
		}
		CharacterInfo* current = *(CharacterInfo**)(nint)(*(int*)(own + 12));
		float xFrom = (float)((float)(*(int*)current) * 32.0 / 100.0);
		float yFrom = (float)((float)(*(int*)((nint)current + 4)) * 32.0 / 100.0);
		WeaponTestResult test;
		WeaponTestResult best = default;
		float bestScore = 0f;
		bool found = false;
		int sideId = 0;
		for (int side = firstSide; side != *(int*)(sides + 16); side += 24, sideId++)
		{
			if (sideId == ownSide)
			{
				continue;
			}
			for (CharacterInfo** slot = (CharacterInfo**)(nint)(*(int*)(side + 12)); slot != (CharacterInfo**)(nint)(*(int*)(side + 16)); slot++)
			{
				float xTarget = (float)((float)(*(int*)(*slot)) * 32.0 / 100.0);
				float yTarget = (float)((float)(*(int*)((nint)(*slot) + 4)) * 32.0 / 100.0);
				for (float degrees = 5f; degrees < 180f; degrees += 10f)
				{
					float angle = (float)(degrees * Math.PI / 180.0);
					for (float power = 1f; power <= AIMaxPower; power += 1f)
					{
						float vx = (float)(power * Math.Cos(angle));
						BrickType hit = CheckIfParabolaHitsBrick(generator, current, xFrom, yFrom, vx, (float)(-power * Math.Sin(angle)), AIGravity, AITestTime, AITimeStep, &test.mStopX, &test.mStopY, false);
						if (hit == BrickType.OutOfRange)
						{
							continue;
						}
						test.mAngle = angle;
						test.mPower = power;
						test.mHitBrick = hit;
						test.mTarget = *slot;
						float dx = test.mStopX - xTarget;
						float dy = test.mStopY - yTarget;
						test.mDistance = (float)Math.Sqrt(dx * dx + dy * dy);
						test.mFlightTime = (test.mStopX - xFrom) / vx;
						float score = RateWeaponTestResult(&test);
						if (!found || score > bestScore)
						{
							best = test;
							bestScore = score;
							found = true;
						}
					}
				}
			}
		}
		if (!found)
		{
			return;
		}
		// The AI's actions stay on this device (their streams write nothing), so they are due at once.
		BaseGameState* state = *(BaseGameState**)((nint)generator + 4);
		ActionManager* manager = *(ActionManager**)((nint)generator + 8);
		ActionBase* adjust = ActionBaseConstruct((ActionBase*)@new(24u), 24u, ActionType.AIAdjustTargetByAngleAndPower, state, 0);
		*(float*)((nint)adjust + 16) = best.mAngle;
		*(float*)((nint)adjust + 20) = best.mPower;
		ActionManagerAddAction(manager, adjust);
		ActionManagerAddAction(manager, ActionBaseConstruct((ActionBase*)@new(16u), 16u, ActionType.AIFire, state, 0));
	}

	/// <summary>
	/// Appends to the queue's std::vector&lt;ActionBase*&gt; (+8), doubling its storage when full.
	/// </summary>
	private static void ActionManagerAddAction(ActionManager* manager, ActionBase* action)
	{
		std.ActionPointerVector* vector = (std.ActionPointerVector*)((nint)manager + 8);
		ActionBase** first = *(ActionBase***)((nint)manager + 20);
		ActionBase** last = *(ActionBase***)((nint)manager + 24);
		if (last == *(ActionBase***)((nint)manager + 28))
		{
			uint count = (uint)(last - first);
			uint capacity = count == 0 ? 1u : count * 2;
			ActionBase** block = (ActionBase**)@new(capacity * 4);
			last = CopyActionPointers(vector, first, last, block);
			DeallocateActionPointers((std.ActionPointerAllocator*)vector, first, count);
			*(int*)((nint)manager + 20) = (int)(nint)block;
			*(int*)((nint)manager + 28) = (int)(nint)(block + capacity);
		}
		*last = action;
		*(int*)((nint)manager + 24) = (int)(nint)(last + 1);
	}

	/// <summary>The AI's shot model: gravity (+y is down), traced time, its step, top power.</summary>
	private const float AIGravity = 10f;

	private const float AITestTime = 6f;

	private const float AITimeStep = 0.05f;

	private const float AIMaxPower = 15f;

	/// <summary>RateWeaponTestResult's weights: distance to the target, flight time, power.</summary>
	internal static float AIDistanceWeight = 1f;

	internal static float AIFlightTimeWeight = 0.1f;

	internal static float AIPowerWeight = 0.01f;

	/// <summary>CheckIfRayHitsBrick's step: under a third of a 0.32 cell, so no cell is skipped.</summary>
	internal static float AIRayStepLength = 0.1f;
}
