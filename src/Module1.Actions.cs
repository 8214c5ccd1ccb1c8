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

	internal static void hsz(BinaryStream* arg0, std.BufferHandle* arg1)
	{
		throw new NotImplementedException();
	}

	internal static void hta(BinaryStream* arg0, std.BufferHandle* arg1)
	{
		throw new NotImplementedException();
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
