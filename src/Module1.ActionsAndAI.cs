/*
 * Holds low-level helpers that work on raw native memory: a factory that builds action objects by
 * type, stream hooks for action payloads, the AI's grid, ray and parabola checks, and element
 * helpers for vectors of ushorts, character pointers and action pointers. Objects are read through
 * fixed byte offsets rather than named fields, so every offset must match the native layout of the
 * type it is applied to. CreateAction turns an ActionType and a tick into a heap object, and the
 * stream methods then write or read that object's extra payload. On the AI side, CheckBrick maps
 * world coordinates to grid cells; the ray and parabola tracers call it once per step along with a
 * teammate test, and FindNonBrickRange uses the same cell mapping to measure a span of columns.
 * The vector helpers fill, copy and shift contiguous ranges with memmove_s and release storage
 * with delete.
 */
using System;
using System.Runtime.InteropServices;

// Module type
internal partial class Module1
{
  /// <summary>
  /// Scans the view's item table for the first entry whose command matches and returns it, or null
  /// when the table is absent or has no match.
  /// </summary>
  internal static unsafe ViewItem* FindViewItemByCommand(ViewBase* view, ButtonCommand command)
  {
    // The pointer to the item table is stored 8 bytes into the view; a null pointer means there
    // are no items, and the method returns null.
    ViewItem* item = *(ViewItem**)((byte*)view + 8);
    if (item != null)
    {
      // The table has no stored length: it ends at the first entry whose leading int is -1, so a
      // table without that marker would be read past its end.
      while (*(int*)item != -1)
      {
        int itemCommand = *(int*)((byte*)item + 20);
        // An entry whose command is 0 never matches, so looking up a command whose value is 0
        // always returns null.
        if (itemCommand != 0 && (int)command == itemCommand)
        {
          return item;
        }
        // Entries are packed 28 bytes apart, and the command sits 20 bytes into each one.
        item = (ViewItem*)((byte*)item + 28);
      }
    }
    return null;
  }

  /// <summary>
  /// The U1 marshalling makes the bool cross the native boundary as a single byte.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ActionBaseDefaultFlag(ActionBase* action)
  {
    return true;
  }

  internal static unsafe void ActionBaseStreamOut(ActionBase* action, BinaryOutputStream* bostream)
  {
  }

  internal static unsafe void ActionBaseStreamIn(ActionBase* action, BinaryInputStream* bistream)
  {
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ActionAdjustTargetDefaultFlag(ActionAdjustTarget* action)
  {
    return false;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ActionBaseIsTickReached(ActionBase* action, int currentTick)
  {
    // The action's scheduled tick is stored 12 bytes into the action. For example, with a stored
    // tick of 100, a current tick of 99 gives false and 100 or any later tick gives true.
    return currentTick >= *(int*)((byte*)action + 12);
  }

  /// <summary>
  /// Returns a newly allocated action of the requested type, or null when the type has no case
  /// below or the allocation returns null; the caller takes ownership of the result.
  /// </summary>
  internal static unsafe ActionBase* CreateAction(ActionType actionType, BaseGameState* gameState, int tick)
  {
    ActionBase* action = null;
    // Every case follows the same pattern and differs only in the allocation size, which must
    // match the native size of its action type, and in the constructor that is called.
    switch (actionType)
    {
      case ActionType.ClientVersion:
      {
        // The raw block comes from @new before construction, so a block that is never constructed
        // still has to be freed explicitly.
        ActionClientVersion* memory = (ActionClientVersion*)@new(84u);
        // The flag is only set once the constructor has returned; if the constructor throws, it
        // stays false and the finally block frees the block.
        bool constructed = false;
        try
        {
          // A null allocation is not passed to the constructor, and action then stays null.
          action = (ActionBase*)(memory != null ? ActionClientVersion_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          // Memory is freed only when construction did not finish, so a successfully built action
          // is never released here.
          if (!constructed)
          {
            delete(memory);
          }
        }
        // Each case leaves the switch with action set, so control always reaches the single return
        // below.
        break;
      }
      case ActionType.ServerPlaygroundChosen:
      {
        ActionServerPlaygroundChosen* memory = (ActionServerPlaygroundChosen*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionServerPlaygroundChosen_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.Playground:
      {
        ActionPlayground* memory = (ActionPlayground*)@new(68u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionPlayground_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.NotSameVersion:
      {
        ActionNotSameVersion* memory = (ActionNotSameVersion*)@new(20u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionNotSameVersion_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.Refused:
      {
        ActionRefused* memory = (ActionRefused*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionRefused_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.ClientReady:
      {
        ActionClientReady* memory = (ActionClientReady*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionClientReady_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.ClientPlaygroundLoaded:
      {
        ActionClientPlaygroundLoaded* memory = (ActionClientPlaygroundLoaded*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionClientPlaygroundLoaded_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.InitTreasureManager:
      {
        ActionInitTreasureManager* memory = (ActionInitTreasureManager*)@new(20u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionInitTreasureManager_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.SyncCurrentCharacter:
      {
        ActionSyncCurrentCharacter* memory = (ActionSyncCurrentCharacter*)@new(64u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionSyncCurrentCharacter_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.SyncAllCharacter:
      {
        ActionSyncAllCharacter* memory = (ActionSyncAllCharacter*)@new(64u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionSyncAllCharacter_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.WalkLeft:
      {
        ActionWalkLeft* memory = (ActionWalkLeft*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionWalkLeft_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.WalkRight:
      {
        ActionWalkRight* memory = (ActionWalkRight*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionWalkRight_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.Jump:
      {
        ActionJump* memory = (ActionJump*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionJump_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.Stop:
      {
        ActionStop* memory = (ActionStop*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionStop_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.StopJump:
      {
        ActionStopJump* memory = (ActionStopJump*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionStopJump_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.ChooseWeapon:
      {
        ActionChooseWeapon* memory = (ActionChooseWeapon*)@new(20u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionChooseWeapon_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.AdjustTarget:
      {
        // AdjustTarget gets a larger block than the plain 16-byte actions because its object
        // carries extra data beyond the base.
        ActionAdjustTarget* memory = (ActionAdjustTarget*)@new(32u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionAdjustTarget_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.Fire:
      {
        // Fire uses one of the largest blocks here; the size is passed as it stands to @new and
        // must stay in step with the type's layout.
        ActionFire* memory = (ActionFire*)@new(68u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionFire_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.SwitchToNextPlayer:
      {
        ActionSwitchToNextPlayer* memory = (ActionSwitchToNextPlayer*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionSwitchToNextPlayer_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.ResetTick:
      {
        ActionResetTick* memory = (ActionResetTick*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionResetTick_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.Pause:
      {
        ActionPause* memory = (ActionPause*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionPause_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.Resume:
      {
        ActionResume* memory = (ActionResume*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionResume_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.ExitGame:
      {
        ActionExitGame* memory = (ActionExitGame*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionExitGame_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.ServerChooingPlayground:
      {
        ActionServerChooingPlayground* memory = (ActionServerChooingPlayground*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionServerChooingPlayground_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.WIFIServerReady:
      {
        ActionWIFIServerReady* memory = (ActionWIFIServerReady*)@new(80u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionWIFIServerReady_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.RetryCurrentPlayground:
      {
        ActionRetryCurrentPlayground* memory = (ActionRetryCurrentPlayground*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionRetryCurrentPlayground_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.ResultDialogDisplayed:
      {
        ActionResultDialogDisplayed* memory = (ActionResultDialogDisplayed*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionResultDialogDisplayed_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.WIFIDeviceIdREQ:
      {
        ActionWIFIDeviceIdREQ* memory = (ActionWIFIDeviceIdREQ*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionWIFIDeviceIdREQ_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.WIFIDeviceIdACK:
      {
        // The 44-byte block holds the base action plus the string that the WIFIDeviceIdACK stream
        // methods read and write 16 bytes into the object.
        ActionWIFIDeviceIdACK* memory = (ActionWIFIDeviceIdACK*)@new(44u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionWIFIDeviceIdACK_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.ResendOpponentScore:
      {
        ActionResendOpponentScore* memory = (ActionResendOpponentScore*)@new(20u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionResendOpponentScore_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.SetExplodePosition:
      {
        ActionSetExplodePosition* memory = (ActionSetExplodePosition*)@new(24u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionSetExplodePosition_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
      case ActionType.SetRemoteFire:
      {
        ActionSetRemoteFire* memory = (ActionSetRemoteFire*)@new(16u);
        bool constructed = false;
        try
        {
          action = (ActionBase*)(memory != null ? ActionSetRemoteFire_Construct(memory, gameState, tick) : null);
          constructed = true;
        }
        finally
        {
          if (!constructed)
          {
            delete(memory);
          }
        }
        break;
      }
    }
    // Reached after any case or when no case matches; in the second case action is still null from
    // its initialisation.
    return action;
  }

  internal static unsafe void ActionWIFIDeviceIdAckStreamOut(ActionWIFIDeviceIdACK* action, BinaryOutputStream* bostream)
  {
    // The device id string is stored 16 bytes into the action and is written as the whole payload.
    BinaryStream_WriteString((BinaryStream*)bostream, (std.basic_string*)((byte*)action + 16));
  }

  internal static unsafe void ActionWIFIDeviceIdAckStreamIn(ActionWIFIDeviceIdACK* action, BinaryInputStream* bistream)
  {
    // The string is read back into the same offset that StreamOut writes from, so both ends must
    // agree on this layout and call order for the payload to round-trip.
    BinaryStream_ReadString((BinaryStream*)bistream, (std.basic_string*)((byte*)action + 16));
  }

  internal static unsafe void ActionResendOpponentScoreStart(ActionResendOpponentScore* action)
  {
  }

  /// <summary>
  /// Frees the element block whose pointer is stored in the first word of the vector's storage
  /// record.
  /// </summary>
  internal static unsafe void ReleaseUShortVectorStorage(std.UShortVectorAuxBase* vector)
  {
    delete(*(void**)vector);
  }

  /// <summary>
  /// Writes _Count copies of *_Val starting at _Ptr and returns the position just past the last one
  /// written; with a count of 0 nothing is written and _Ptr comes back unchanged.
  /// </summary>
  internal static unsafe ushort* FillUShorts(std.UShortVector* vector, ushort* _Ptr, uint _Count, ushort* _Val)
  {
    ushort* destination = _Ptr;
    for (uint remaining = _Count; remaining > 0u; remaining--)
    {
      *destination = *_Val;
      destination++;
    }
    // Returning _Ptr + _Count lets a caller chain the next fill or copy at the new end. For
    // example, filling 3 elements at p returns p + 3.
    return _Ptr + _Count;
  }

  internal static unsafe void DeallocateUShorts(std.UShortAllocator* allocator, ushort* _Ptr, uint count)
  {
    delete(_Ptr);
  }

  /// <summary>
  /// Copies the ushorts in [_First, _Last) to _Ptr and returns the end of the destination range.
  /// </summary>
  internal static unsafe ushort* CopyUShorts(std.UShortVector* vector, ushort* _First, ushort* _Last, ushort* _Ptr)
  {
    uint count = (uint)(_Last - _First);
    // Each ushort takes 2 bytes, so 5 elements become 10 bytes.
    int byteCount = (int)count * 2;
    ushort* end = (ushort*)((byte*)_Ptr + byteCount);
    if (count > 0u)
    {
      // memmove_s tolerates overlapping source and destination, so a range can be shifted within
      // the same buffer. It is skipped when there is nothing to move.
      memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
    }
    return end;
  }

  /// <summary>
  /// Moves [_First, _Last) so that it ends exactly at _Dest and returns the new start of the moved
  /// range.
  /// </summary>
  internal static unsafe ushort* MoveUShortsBackward(ushort* _First, ushort* _Last, ushort* _Dest)
  {
    int count = (int)(_Last - _First);
    int byteCount = count * 2;
    // The destination start is found by stepping back from _Dest. For example, 3 elements with
    // _Dest at p + 5 land at p + 2 through p + 4, and p + 2 is returned.
    ushort* start = (ushort*)((byte*)_Dest - byteCount);
    if (count > 0)
    {
      memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
    }
    return start;
  }

  internal static unsafe void ActionAIFireStreamOut(ActionAIFire* action, BinaryOutputStream* bostream)
  {
  }

  internal static unsafe void ActionAIFireStreamIn(ActionAIFire* action, BinaryInputStream* bistream)
  {
  }

  internal static unsafe void ActionAIAdjustTargetByAngleAndPowerStreamOut(ActionAIAdjustTargetByAngleAndPower* action, BinaryOutputStream* bostream)
  {
  }

  internal static unsafe void ActionAIAdjustTargetByAngleAndPowerStreamIn(ActionAIAdjustTargetByAngleAndPower* action, BinaryInputStream* bistream)
  {
  }

  /// <summary>
  /// Converts a world position into grid cell indices and asks the helper which brick type occupies
  /// that cell.
  /// </summary>
  internal static unsafe BrickType CheckBrick(AIBrickHelper* helper, float x, float y)
  {
    // Multiplying by 100 and then by 0.03125 (1/32) means each grid cell is 32 units wide after
    // scaling by 100.
    float column = (float)(x * 100.0 * 0.03125);
    float columnRounding;
    float rowRounding;
    float row = (float)(y * 100.0 * 0.03125);
    if (x > 0f)
    {
      // Adding plus or minus one half before the cast to int rounds to the nearest cell, with
      // halves rounded away from zero. For example, x = 1.0 gives 3.125 + 0.5 = 3.625, which
      // becomes column 3, and x = -1.0 gives -3.625, which becomes -3.
      columnRounding = 0.5f;
    }
    else
    {
      columnRounding = -0.5f;
    }
    column = (float)((double)columnRounding + column);
    if (y > 0f)
    {
      rowRounding = 0.5f;
    }
    else
    {
      rowRounding = -0.5f;
    }
    // The row index is rounded the same way inline. A coordinate of exactly 0 takes the negative
    // branch, and -0.5 still truncates to 0.
    return AIBrickHelper_GetBrickType(helper, (int)column, (int)(float)((double)rowRounding + row));
  }

  /// <summary>
  /// If all three weights were 1 and the fields at 24, 28 and 4 held 2, 3 and 4, the score would be
  /// -2 - 3 - 4 = -9.
  /// </summary>
  internal static unsafe float RateWeaponTestResult(WeaponTestResult* result)
  {
    // Combines three fields of the result into a single weighted score. The field at 24 is
    // weighted by -AIDistanceWeight, and the fields at 28 and 4 are subtracted with their own weights. Callers
    // compare these scores against each other.
    return (float)(*(float*)((byte*)result + 24) * (double)(-AIDistanceWeight) - *(float*)((byte*)result + 28) * (double)AIFlightTimeWeight - *(float*)((byte*)result + 4) * (double)AIPowerWeight);
  }

  internal static unsafe void ActionGeneratorAIGenerate(ActionGeneratorAI* generator, float dt)
  {
    // A shot is generated only while the byte flag at offset 28 is nonzero and the int at offset
    // 32 is positive; otherwise the call does nothing.
    if (*(byte*)((byte*)generator + 28) != 0 && *(int*)((byte*)generator + 32) > 0)
    {
      ActionGeneratorAI_GenerateShot(generator);
    }
  }

  /// <summary>
  /// Steps from the start point toward the end point in fixed steps of length AIRayStepLength. Each step is
  /// checked against bricks and, optionally, against the teammate test. Before each check the
  /// tested point is written to the stop outputs, so the caller sees where the ray stopped.
  /// Returning OutOfRange also signals that the shot was rejected because it would hit a teammate.
  /// </summary>
  internal static unsafe BrickType CheckIfRayHitsBrick(ActionGeneratorAI* generator, CharacterInfo* currentCharacter, float xFrom, float yFrom, float xTo, float yTo, float* xStopAt, float* yStopAt, [MarshalAs(UnmanagedType.U1)] bool bCouldHurtTeamMate)
  {
    // The direction is taken from atan2 of the deltas, so the step keeps its true heading in every
    // quadrant, including straight up or down where deltaX is 0.
    float deltaX = (float)((double)xTo - xFrom);
    float deltaY = (float)((double)yTo - yFrom);
    float angle = (float)Math.Atan2(deltaY, deltaX);
    float stepX = (float)((double)AIRayStepLength * (float)Math.Cos(angle));
    float stepY = (float)((double)AIRayStepLength * (float)Math.Sin(angle));
    // The number of steps comes from the straight-line length divided by the step length and
    // truncated toward zero.
    float distance = (float)Math.Sqrt((float)((double)deltaX * deltaX + (double)deltaY * deltaY));
    int stepCount = (int)((double)distance / AIRayStepLength);
    // The first tested point is one step away from the start, so the start point itself is never
    // checked.
    float x = (float)((double)stepX + xFrom);
    float y = (float)((double)stepY + yFrom);
    // The loop runs stepCount - 1 times, so the end point is not tested. For example, a length of
    // 1.0 with a step of 0.25 gives stepCount 4 and checks at 0.25, 0.5 and 0.75; when stepCount
    // is 1 or less, no point is checked and None is returned.
    for (int step = 0; step < stepCount - 1; step++)
    {
      *xStopAt = x;
      *yStopAt = y;
      // The brick helper pointer is stored 16 bytes into the generator and is shared by all of the
      // grid queries here.
      BrickType brickType = CheckBrick(*(AIBrickHelper**)((byte*)generator + 16), x, y);
      if (brickType == BrickType.OutOfRange)
      {
        return BrickType.OutOfRange;
      }
      // Any non-empty brick ends the trace at once and hands its type back, so the caller learns
      // what was hit and, through the stop outputs, where.
      if (brickType != BrickType.None)
      {
        return brickType;
      }
      // When teammates must not be hurt, a point whose FindCharacterSideAt result equals the value at offset 24
      // ends the trace as OutOfRange, the same result as leaving the map.
      if (!bCouldHurtTeamMate && FindCharacterSideAt(*(int*)((byte*)generator + 20), x, y, currentCharacter) == *(int*)((byte*)generator + 24))
      {
        return BrickType.OutOfRange;
      }
      // The position advances by the fixed step vector, so floating-point error builds up over the
      // steps instead of being recomputed from the start.
      x = (float)((double)x + stepX);
      y = (float)((double)y + stepY);
    }
    return BrickType.None;
  }

  /// <summary>
  /// Advances a point along a ballistic path in explicit time steps, returning the first brick type
  /// hit, OutOfRange when it leaves the grid or meets the teammate test, or None once totalTestTime
  /// is used up.
  /// </summary>
  internal static unsafe BrickType CheckIfParabolaHitsBrick(ActionGeneratorAI* generator, CharacterInfo* currentCharacter, float xFrom, float yFrom, float vx, float vy, float g, float totalTestTime, float timeStep, float* xStopAt, float* yStopAt, [MarshalAs(UnmanagedType.U1)] bool bCouldHurtTeamMate)
  {
    float x = xFrom;
    float y = yFrom;
    float remainingTime = totalTestTime;
    // The horizontal velocity never changes, so the horizontal step per tick is computed once
    // outside the loop.
    double stepX = (double)vx * timeStep;
    while (remainingTime > 0f)
    {
      x = (float)(x + stepX);
      // Position moves with the current vertical velocity before gravity is applied to it, so the
      // first step follows the initial vy unchanged.
      y = (float)((double)vy * timeStep + y);
      *xStopAt = x;
      *yStopAt = y;
      BrickType brickType = CheckBrick(*(AIBrickHelper**)((byte*)generator + 16), x, y);
      if (brickType == BrickType.OutOfRange)
      {
        return BrickType.OutOfRange;
      }
      if (brickType != BrickType.None)
      {
        return brickType;
      }
      // The same teammate test as in the ray trace applies: with bCouldHurtTeamMate false,
      // reaching a point whose FindCharacterSideAt result equals the side stored at offset 24
      // rejects the path as OutOfRange.
      if (!bCouldHurtTeamMate && FindCharacterSideAt(*(int*)((byte*)generator + 20), x, y, currentCharacter) == *(int*)((byte*)generator + 24))
      {
        return BrickType.OutOfRange;
      }
      // g is added as given, so the caller's sign convention for g decides whether vy grows or
      // shrinks.
      vy = (float)((double)g * timeStep + vy);
      // The loop runs until the remaining time is no longer positive. For example, a total of 1.0
      // with a step of 0.25 gives four steps, within float rounding.
      remainingTime = (float)((double)remainingTime - timeStep);
    }
    return BrickType.None;
  }

  /// <summary>
  /// Finds how far the grid extends left and right of a point across columns that have a brick
  /// beneath and two free cells above, and returns both edges in world units.
  /// </summary>
  internal static unsafe void FindNonBrickRange(ActionGeneratorAI* generator, float pX, float pY, float* left, float* right)
  {
    float column = (float)(pX * 100.0 * 0.03125);
    float columnRounding;
    float rowRounding;
    float row = (float)(pY * 100.0 * 0.03125);
    if (pX > 0f)
    {
      columnRounding = 0.5f;
    }
    else
    {
      columnRounding = -0.5f;
    }
    column = (float)((double)columnRounding + column);
    if (pY > 0f)
    {
      rowRounding = 0.5f;
    }
    else
    {
      rowRounding = -0.5f;
    }
    // Column and row use the same round-half-away-from-zero mapping as CheckBrick.
    int centerColumn = (int)column;
    // groundRow is the row index one greater than the point's own row; groundRow - 1 and groundRow
    // - 2 are the two cells checked above it.
    int groundRow = (int)(float)((double)rowRounding + row) + 1;

    // The scan starts one column left of the centre, so the centre column is not tested.
    int leftColumn = centerColumn - 1;
    BrickType brickType = AIBrickHelper_GetBrickType(*(AIBrickHelper**)((byte*)generator + 16), leftColumn, groundRow);
    // A column is accepted only while its ground cell holds a brick; an empty ground cell stops
    // the walk.
    while (brickType != BrickType.None)
    {
      // Leaving the grid at ground level also stops the walk.
      if (brickType == BrickType.OutOfRange)
      {
        break;
      }
      brickType = AIBrickHelper_GetBrickType(*(AIBrickHelper**)((byte*)generator + 16), leftColumn, groundRow - 1);
      // A brick in either of the two cells above the ground blocks the column. Empty or
      // out-of-range cells there count as free.
      if (brickType != BrickType.None && brickType != BrickType.OutOfRange)
      {
        break;
      }
      brickType = AIBrickHelper_GetBrickType(*(AIBrickHelper**)((byte*)generator + 16), leftColumn, groundRow - 2);
      if (brickType != BrickType.None && brickType != BrickType.OutOfRange)
      {
        break;
      }
      leftColumn--;
      brickType = AIBrickHelper_GetBrickType(*(AIBrickHelper**)((byte*)generator + 16), leftColumn, groundRow);
    }
    // After a stop, leftColumn points at the first failing column, so stepping back by one gives
    // the last accepted column. For example, with centre 3, if columns 2 and 1 pass and column 0
    // has no ground, leftColumn becomes 1 and left is 0.32.
    leftColumn++;
    *left = (float)((float)leftColumn * 32.0 / 100.0);

    // The right-hand scan mirrors the left-hand one and starts one column right of the centre.
    int rightColumn = centerColumn + 1;
    brickType = AIBrickHelper_GetBrickType(*(AIBrickHelper**)((byte*)generator + 16), rightColumn, groundRow);
    while (brickType != BrickType.None)
    {
      if (brickType == BrickType.OutOfRange)
      {
        break;
      }
      brickType = AIBrickHelper_GetBrickType(*(AIBrickHelper**)((byte*)generator + 16), rightColumn, groundRow - 1);
      if (brickType != BrickType.None && brickType != BrickType.OutOfRange)
      {
        break;
      }
      brickType = AIBrickHelper_GetBrickType(*(AIBrickHelper**)((byte*)generator + 16), rightColumn, groundRow - 2);
      if (brickType != BrickType.None && brickType != BrickType.OutOfRange)
      {
        break;
      }
      rightColumn++;
      brickType = AIBrickHelper_GetBrickType(*(AIBrickHelper**)((byte*)generator + 16), rightColumn, groundRow);
    }
    // Stepping back by one again undoes the column that failed. If the first neighbour already
    // fails, the edge equals the centre column.
    rightColumn--;
    *right = (float)((float)rightColumn * 32.0 / 100.0);
  }

  /// <summary>
  /// Compares two deque iterators by position after checking that both belong to the same
  /// container.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool DequeIteratorsDiffer(std.nd* iterator, std.nd* _Right)
  {
    int container = *(int*)iterator;
    // The first int of each iterator identifies its container; if it is 0 or the two differ, the
    // CRT invalid-parameter handler is invoked before the positions are compared.
    if (container == 0 || container != *(int*)_Right)
    {
      _invalid_parameter_noinfo();
    }
    // Iterators of the same container differ exactly when their position fields, stored 4 bytes
    // in, differ.
    return *(int*)((byte*)iterator + 4) != *(int*)((byte*)_Right + 4);
  }

  internal static unsafe void ReleaseWeaponTestResultVectorStorage(std.WeaponTestResultVectorAuxBase* vector)
  {
    delete(*(void**)vector);
  }

  internal static unsafe void ReleaseCharacterVectorStorage(std.CharacterInfoPointerVectorAuxBase* vector)
  {
    delete(*(void**)vector);
  }

  /// <summary>
  /// Writes _Count copies of the pointer *_Val from _Ptr onward and returns one past the last slot;
  /// only the pointer values are copied, not the objects they point to.
  /// </summary>
  internal static unsafe CharacterInfo** FillCharacterInfoPointers(std.CharacterInfoPointerVector* vector, CharacterInfo** _Ptr, uint _Count, CharacterInfo** _Val)
  {
    CharacterInfo** destination = _Ptr;
    for (uint remaining = _Count; remaining > 0u; remaining--)
    {
      *destination = *_Val;
      destination++;
    }
    return _Ptr + _Count;
  }

  internal static unsafe void DeallocateWeaponTestResults(std.WeaponTestResultAllocator* allocator, WeaponTestResult* _Ptr, uint count)
  {
    delete(_Ptr);
  }

  internal static unsafe void DeallocateCharacterInfoPointers(std.CharacterInfoPointerAllocator* allocator, CharacterInfo** _Ptr, uint count)
  {
    delete(_Ptr);
  }

  /// <summary>
  /// Copies [_First, _Last) to _Ptr and returns the destination end; memmove_s allows the two
  /// ranges to overlap.
  /// </summary>
  internal static unsafe CharacterInfo** CopyCharacterInfoPointers(std.CharacterInfoPointerVector* vector, CharacterInfo** _First, CharacterInfo** _Last, CharacterInfo** _Ptr)
  {
    uint count = (uint)(_Last - _First);
    // Each element is counted as 4 bytes, which ties the byte count to a 4-byte pointer layout.
    int byteCount = (int)count * 4;
    CharacterInfo** end = (CharacterInfo**)((byte*)_Ptr + byteCount);
    if (count > 0u)
    {
      memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
    }
    return end;
  }

  /// <summary>
  /// Shifts the pointer range so that it ends at _Dest and returns its new start. For example, 2
  /// pointers with _Dest at q + 6 are placed at q + 4 and q + 5.
  /// </summary>
  internal static unsafe CharacterInfo** MoveCharacterInfoPointersBackward(CharacterInfo** _First, CharacterInfo** _Last, CharacterInfo** _Dest)
  {
    int count = (int)(_Last - _First);
    int byteCount = count * 4;
    CharacterInfo** start = (CharacterInfo**)((byte*)_Dest - byteCount);
    if (count > 0)
    {
      memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
    }
    return start;
  }

  internal static unsafe void ActionGeneratorBaseReset(ActionGeneratorBase* generator)
  {
  }

  internal static unsafe void ActionGeneratorBaseGenerate(ActionGeneratorBase* generator, float dt)
  {
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ActionManagerIsEmpty(ActionManager* manager)
  {
    // The two ints at offsets 20 and 24 are read as the start and end of a pointer array. Their
    // byte difference masked with -4 is rounded down to whole 4-byte entries, so the manager is
    // empty when no full entry lies between them; a start equal to the end gives true.
    return ((*(int*)((byte*)manager + 8 + 16) - *(int*)((byte*)manager + 8 + 12)) & -4) == 0;
  }

  /// <summary>
  /// Frees the pointer array whose address is in the first word of the storage record; the actions
  /// that the pointers refer to are not released by this call.
  /// </summary>
  internal static unsafe void ReleaseActionVectorStorage(std.ActionPointerVectorAuxBase* vector)
  {
    delete(*(void**)vector);
  }

  /// <summary>
  /// Writes _Count copies of the pointer *_Val from _Ptr onward and returns the position after the
  /// last slot; a count of 0 returns _Ptr unchanged.
  /// </summary>
  internal static unsafe ActionBase** FillActionPointers(std.ActionPointerVector* vector, ActionBase** _Ptr, uint _Count, ActionBase** _Val)
  {
    ActionBase** destination = _Ptr;
    for (uint remaining = _Count; remaining > 0u; remaining--)
    {
      *destination = *_Val;
      destination++;
    }
    return _Ptr + _Count;
  }

  internal static unsafe void DeallocateActionPointers(std.ActionPointerAllocator* allocator, ActionBase** _Ptr, uint count)
  {
    delete(_Ptr);
  }

  /// <summary>
  /// Copies [_First, _Last) to _Ptr with memmove_s, counting 4 bytes per pointer, and returns the
  /// end of the destination range.
  /// </summary>
  internal static unsafe ActionBase** CopyActionPointers(std.ActionPointerVector* vector, ActionBase** _First, ActionBase** _Last, ActionBase** _Ptr)
  {
    uint count = (uint)(_Last - _First);
    int byteCount = (int)count * 4;
    ActionBase** end = (ActionBase**)((byte*)_Ptr + byteCount);
    if (count > 0u)
    {
      memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
    }
    return end;
  }

  /// <summary>
  /// Moves the range so that it ends at _Dest and returns its new start, allowing overlap so
  /// elements can be shifted toward higher addresses in place.
  /// </summary>
  internal static unsafe ActionBase** MoveActionPointersBackward(ActionBase** _First, ActionBase** _Last, ActionBase** _Dest)
  {
    int count = (int)(_Last - _First);
    int byteCount = count * 4;
    ActionBase** start = (ActionBase**)((byte*)_Dest - byteCount);
    if (count > 0)
    {
      memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
    }
    return start;
  }
}
