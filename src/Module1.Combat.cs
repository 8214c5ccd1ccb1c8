using System;

internal unsafe partial class Module1
{
	internal static SoundManager* ghs()
	{
		throw new NotImplementedException();
	}

	internal static void ghv(SoundManager* manager, SoundType soundType)
	{
		throw new NotImplementedException();
	}

	internal static void ghw(SoundManager* manager, MusicType musicType, bool loop)
	{
		throw new NotImplementedException();
	}

	internal static float ghz(SoundManager* manager)
	{
		throw new NotImplementedException();
	}

	internal static void gia(SoundManager* manager, float volume)
	{
		throw new NotImplementedException();
	}

	internal static float gib(SoundManager* manager)
	{
		throw new NotImplementedException();
	}

	internal static void gic(SoundManager* manager, float volume)
	{
		throw new NotImplementedException();
	}

	internal static void foe(BulletPricklyBall* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void fsl(Character* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void fxm(int arg0, float arg1)
	{
		throw new NotImplementedException();
	}

	internal static bool fsz(Character* arg0, bool arg1)
	{
		throw new NotImplementedException();
	}

	internal static bool fsw(Character* arg0)
	{
		throw new NotImplementedException();
	}

	internal static CharacterRenderState* ftv(CharacterRenderer* renderer, Character* character)
	{
		throw new NotImplementedException();
	}

	internal static void ftw(CharacterRenderer* arg0, CharacterRenderState* arg1, CharacterAnimType arg2, bool arg3)
	{
		throw new NotImplementedException();
	}

	internal static byte* aza;

	internal static byte* azx;

	internal static byte* aze;
}
