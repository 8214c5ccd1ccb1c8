using System;

internal unsafe partial class Module1
{
	internal static ActionClientVersion* hjq(ActionClientVersion* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionServerPlaygroundChosen* hgr(ActionServerPlaygroundChosen* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionPlayground* hjx(ActionPlayground* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionNotSameVersion* hjt(ActionNotSameVersion* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionRefused* hif(ActionRefused* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionClientReady* hij(ActionClientReady* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionClientPlaygroundLoaded* hin(ActionClientPlaygroundLoaded* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionInitTreasureManager* hka(ActionInitTreasureManager* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionSyncCurrentCharacter* hke(ActionSyncCurrentCharacter* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionSyncAllCharacter* hki(ActionSyncAllCharacter* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionWalkLeft* hgv(ActionWalkLeft* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionWalkRight* hgz(ActionWalkRight* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionJump* hhd(ActionJump* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionStop* hhh(ActionStop* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionStopJump* hhl(ActionStopJump* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionChooseWeapon* hjd(ActionChooseWeapon* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionAdjustTarget* hjh(ActionAdjustTarget* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionFire* hkm(ActionFire* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionSwitchToNextPlayer* hjm(ActionSwitchToNextPlayer* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionResetTick* hhp(ActionResetTick* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionPause* hht(ActionPause* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionResume* hhx(ActionResume* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionExitGame* hib(ActionExitGame* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionServerChooingPlayground* hir(ActionServerChooingPlayground* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionWIFIServerReady* hmh(ActionWIFIServerReady* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionRetryCurrentPlayground* hiv(ActionRetryCurrentPlayground* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionResultDialogDisplayed* hiz(ActionResultDialogDisplayed* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionWIFIDeviceIdREQ* hmd(ActionWIFIDeviceIdREQ* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionWIFIDeviceIdACK* hlx(ActionWIFIDeviceIdACK* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionResendOpponentScore* hmn(ActionResendOpponentScore* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionSetExplodePosition* hmt(ActionSetExplodePosition* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	internal static ActionSetRemoteFire* hkq(ActionSetRemoteFire* _this, BaseGameState* state, int tick)
	{
		throw new NotImplementedException();
	}

	/// <summary>
	/// Writes a string as its length (4 bytes) then its characters, at the end of the written data.
	/// A buffer that cannot grow sets the failed byte and writes nothing.
	/// </summary>
	internal static void hsz(BinaryStream* stream, std.BufferHandle* text)
	{
		uint length = jcx(text);
		uint end = (uint)*(int*)((nint)stream + 16);
		if (!BinaryStream_Reserve(stream, end + 4 + length))
		{
			*(sbyte*)((nint)stream + 4) = 1;
			return;
		}
		byte* buffer = (byte*)(*(int*)((nint)stream + 8));
		*(uint*)(buffer + end) = length;
		Buffer.MemoryCopy(jcm(text), buffer + end + 4, length, length);
		*(int*)((nint)stream + 16) = (int)(end + 4 + length);
	}

	/// <summary>
	/// Reads back what hsz wrote, from the read position. Reading past the written data sets the
	/// failed byte and leaves the string as it was.
	/// </summary>
	internal static void hta(BinaryStream* stream, std.BufferHandle* text)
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
		jcv(text, data);
		delete(data);
		*(int*)((nint)stream + 20) = (int)(position + 4 + length);
	}

	internal static BrickType hog(AIBrickHelper* helper, int col, int row)
	{
		throw new NotImplementedException();
	}

	internal static int hoj(int context, float x, float y, CharacterInfo* info)
	{
		throw new NotImplementedException();
	}

	internal static void hoy(ActionGeneratorAI* arg0)
	{
		throw new NotImplementedException();
	}

	internal static float dfv;

	internal static float dfo;

	internal static float dgc;

	internal static float dgy;
}
