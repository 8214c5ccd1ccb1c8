using System;

internal unsafe partial class Module1
{
	internal static GameManager* htn(GameManager* arg0, BaseGameState* arg1, int arg2)
	{
		throw new NotImplementedException();
	}

	internal static ActionGeneratorAI* hok(ActionGeneratorAI* arg0, BaseGameState* arg1)
	{
		throw new NotImplementedException();
	}

	internal static void hud(GameManager* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void ift(NetworkManager* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void hvb(GameStatePrototype* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void huy(GameStatePrototype* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void hva(GameStatePrototype* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void hri(int arg0)
	{
		throw new NotImplementedException();
	}

	internal static void huh(GameManager* arg0, sbyte* arg1)
	{
		throw new NotImplementedException();
	}

	internal static void hui(GameManager* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void htw(GameManager* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void htx(GameManager* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void frn(Character* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void fsq(Character* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void gbx(Player* arg0)
	{
		throw new NotImplementedException();
	}

	internal static bool gbv(Player* arg0)
	{
		throw new NotImplementedException();
	}

	internal static bool gbu(Player* arg0, int arg1)
	{
		throw new NotImplementedException();
	}

	internal static void fsu(int arg0, int arg1)
	{
		throw new NotImplementedException();
	}

	internal static bool fsy(Character* arg0, float arg1, float arg2, float arg3, float arg4)
	{
		throw new NotImplementedException();
	}

	internal static void hzy(GameStatePrototype* state, sbyte* text, DialogType dialogType)
	{
		throw new NotImplementedException();
	}

	internal static void fra(Camera* arg0, float arg1)
	{
		throw new NotImplementedException();
	}

	internal static bool fuo(int arg0)
	{
		throw new NotImplementedException();
	}

	internal static HandleResultType ibv(GameStatePrototype* arg0, float arg1, float arg2)
	{
		throw new NotImplementedException();
	}

	internal static void fgm(float arg0, float arg1, int* arg2, int* arg3)
	{
		throw new NotImplementedException();
	}

	internal static Brick* hwu(GameStatePrototype* arg0, int arg1, int arg2)
	{
		throw new NotImplementedException();
	}

	internal static bool iai(GameStatePrototype* arg0, BulletType arg1)
	{
		throw new NotImplementedException();
	}

	internal static void fwc(int arg0, EffectAnimType arg1, float arg2, float arg3)
	{
		throw new NotImplementedException();
	}
}
