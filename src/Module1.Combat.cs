using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	private static SoundManager* soundManager;

	/// <summary>
	/// The sound manager is made on first use: no music pending (-1), both volumes full.
	/// </summary>
	internal static SoundManager* GetSoundManager()
	{
		if (soundManager == null)
		{
			soundManager = (SoundManager*)@new(20);
			*(int*)((nint)soundManager + 4) = -1;
			*(float*)((nint)soundManager + 12) = 1f;
			*(float*)((nint)soundManager + 16) = 1f;
		}
		return soundManager;
	}

	/// <summary>
	/// Each sound type has its own sample, which the device plays at the sample volume.
	/// </summary>
	internal static void SoundManager_PlaySound(SoundManager* manager, SoundType soundType)
	{
		AudioDevice.PlaySample((int)soundType);
	}

	internal static void SoundManager_PlayMusic(SoundManager* manager, MusicType musicType, [MarshalAs(UnmanagedType.U1)] bool loop)
	{
		AudioDevice.PlayMusic((int)musicType, loop);
	}

	/// <summary>
	/// Float 3 is the music volume and float 4 the sample volume; each setter hands the value on
	/// to the device.
	/// </summary>
	internal static float SoundManager_GetMusicVolume(SoundManager* manager)
	{
		return *(float*)((nint)manager + 12);
	}

	internal static void SoundManager_SetMusicVolume(SoundManager* manager, float volume)
	{
		*(float*)((nint)manager + 12) = volume;
		AudioDevice.SetMusicVolume(volume);
	}

	internal static float SoundManager_GetSampleVolume(SoundManager* manager)
	{
		return *(float*)((nint)manager + 16);
	}

	internal static void SoundManager_SetSampleVolume(SoundManager* manager, float volume)
	{
		*(float*)((nint)manager + 16) = volume;
		AudioDevice.SetSampleVolume(volume);
	}

	/// <summary>
	/// The prickly ball's own step: the body is already kept awake by PricklyBallUpdate, and
	/// nothing else of the ball changes on an update.
	/// </summary>
	internal static void BulletPricklyBall_Step(BulletPricklyBall* bullet)
	{
	}

	/// <summary>
	/// Keeps the target within the aim lengths of power 0 to 1 (0.3 to 1.5), scaling it along its
	/// own direction. A zero target has no direction and is left as it is.
	/// </summary>
	internal static void Character_ClampTarget(Character* character)
	{
		float x = *(float*)((nint)character + 136);
		float y = *(float*)((nint)character + 140);
		float length = (float)Math.Sqrt((double)(x * x + y * y));
		float limit;
		if (length > 1.5f)
		{
			limit = 1.5f;
		}
		else if (length < 0.3f && length > 0f)
		{
			limit = 0.3f;
		}
		else
		{
			return;
		}
		*(float*)((nint)character + 136) = x * limit / length;
		*(float*)((nint)character + 140) = y * limit / length;
	}

	/// <summary>
	/// The floating life numbers are drawn by the renderer, which is not among these routines; the
	/// notice needs nothing from the game's own state.
	/// </summary>
	internal static void NotifyLifeChange(int owner, float lifeDelta)
	{
	}

	/// <summary>
	/// Only a living character shoots. Drawing the target line needs no more; a real shot also
	/// needs the character free to act.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool Character_IsFreeToShoot(Character* character, [MarshalAs(UnmanagedType.U1)] bool bForRenderTargetLine)
	{
		return CharacterIsAlive(character) && (bForRenderTargetLine || CharacterCanAct(character));
	}

	/// <summary>
	/// The byte at 216 is set while the character is in its devil form.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool Character_IsDevilForm(Character* character)
	{
		return *(byte*)((nint)character + 216) != 0;
	}

	/// <summary>
	/// The renderer keeps one state a character in a list from its int 0: +0 the character, +4 the
	/// next state. A character seen for the first time gets a new state, which starts on record 0
	/// of AnimationRecords (Stand).
	/// </summary>
	internal static CharacterRenderState* CharacterRenderer_GetRenderState(CharacterRenderer* renderer, Character* character)
	{
		CharacterRenderState* state = *(CharacterRenderState**)renderer;
		while (state != null && *(Character**)state != character)
		{
			state = *(CharacterRenderState**)((nint)state + 4);
		}
		if (state == null)
		{
			state = (CharacterRenderState*)@new(20);
			*(Character**)state = character;
			*(CharacterRenderState**)((nint)state + 4) = *(CharacterRenderState**)renderer;
			*(CharacterRenderState**)renderer = state;
		}
		return state;
	}

	/// <summary>
	/// Starts the animation again from frame 0 (int 3), even when it is already the current one.
	/// </summary>
	internal static void CharacterRenderer_SetAnimation(CharacterRenderer* renderer, CharacterRenderState* state, CharacterAnimType animType, [MarshalAs(UnmanagedType.U1)] bool loop)
	{
		for (int index = 0; index < AnimationRecordCount; index++)
		{
			if (*(int*)((nint)AnimationRecords + index * 28) == (int)animType)
			{
				*(int*)((nint)state + 8) = index;
				*(int*)((nint)state + 12) = 0;
				*(bool*)((nint)state + 16) = loop;
				return;
			}
		}
	}

	private static readonly int AnimationRecordCount = Enum.GetValues(typeof(CharacterAnimType)).Length;

	/// <summary>
	/// One 28-byte record a CharacterAnimType, in value order; int 0 of each is the type.
	/// </summary>
	internal static byte* AnimationRecords = BuildAnimationTable();

	/// <summary>
	/// The two shot effects of RendererAttack: sbyte 12 active, int 72 frame, sbyte 84 playing.
	/// </summary>
	internal static byte* ShotGunEffect = (byte*)@new(88);

	internal static byte* ShotGunAEffect = (byte*)@new(88);

	private static byte* BuildAnimationTable()
	{
		Array types = Enum.GetValues(typeof(CharacterAnimType));
		byte* table = (byte*)@new((uint)(types.Length * 28));
		for (int index = 0; index < types.Length; index++)
		{
			*(int*)((nint)table + index * 28) = (int)types.GetValue(index);
		}
		return table;
	}
}
