using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	/// <summary>
	/// Base view Init. Counts the refreshable items (type 3) of the item table at offset 8 into
	/// offset 32, so the update (ViewBase_Update) walks the table only when it has some.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ViewBase_Init(ViewBase* view)
	{
		int refreshable = 0;
		uint items;
		if ((items = *(uint*)((int)view + 8)) != 0)
		{
			for (ViewItem* item = (ViewItem*)items; *(int*)item != -1; item = (ViewItem*)((int)item + 28))
			{
				if (*(int*)item == 3)
				{
					refreshable++;
				}
			}
		}
		*(int*)((int)view + 32) = refreshable;
		return true;
	}

	/// <summary>
	/// Base view Release: the item table is the view's static data, so only the refresh count is
	/// dropped and later updates leave the items alone.
	/// </summary>
	internal static void ViewBase_Release(ViewBase* view)
	{
		*(int*)((int)view + 32) = 0;
	}

	/// <summary>
	/// Base view Render: every item with a quad (offset 24) is drawn at its position (offsets 12, 16).
	/// </summary>
	internal static void ViewBase_Render(ViewBase* view)
	{
		JRenderer* renderer = GetRenderer();
		uint items;
		if ((items = *(uint*)((int)view + 8)) != 0)
		{
			for (ViewItem* item = (ViewItem*)items; *(int*)item != -1; item = (ViewItem*)((int)item + 28))
			{
				int quad = *(int*)((int)item + 24);
				if (quad != 0)
				{
					JRenderer_RenderQuad(renderer, quad, *(float*)((int)item + 12), *(float*)((int)item + 16), 0f, 1f, 1f);
				}
			}
		}
	}

	/// <summary>
	/// The view on screen is held at offset 52 (null while none).
	/// </summary>
	internal static ViewBase* GameStateMenuMain_GetCurrentView(GameStateMenuMain* menu)
	{
		return *(ViewBase**)((int)menu + 52);
	}

	/// <summary>
	/// The menu's per-frame hook handed to a prototype view: the prototype's idle hook.
	/// </summary>
	internal static void GameStatePrototype_OnMenuFrame(GameStatePrototype* state)
	{
		GameStatePrototype_OnIdle(state);
	}

	/// <summary>
	/// The byte at offset 288 is set when this device joins a game rather than hosts it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GameStateMenuMain_IsClient(GameStateMenuMain* menu)
	{
		return *(byte*)((int)menu + 288) != 0;
	}

	/// <summary>
	/// The shipped playgrounds, three a category: entry i is in category bit i / 3 (bits 3..8 are
	/// the numbered levels 1..6, bit 9 the host's extra set).
	/// </summary>
	private static readonly string[] PlaygroundNames =
	{
		"a-1", "a-2", "a-3",
		"b-1", "b-2", "b-3",
		"c-1", "c-2", "c-3",
		"1-1", "1-2", "1-3",
		"2-1", "2-2", "2-3",
		"3-1", "3-2", "3-3",
		"4-1", "4-2", "4-3",
		"5-1", "5-2", "5-3",
		"6-1", "6-2", "6-3",
		"x-1", "x-2", "x-3",
	};

	/// <summary>
	/// Refills the list with the names of the shipped playgrounds whose category bit is in mask.
	/// </summary>
	internal static void FillPlaygroundNames(std.StringVector* list, int mask)
	{
		StringVector_Clear(list);
		for (int index = 0; index < PlaygroundNames.Length; index++)
		{
			if ((mask & (1 << (index / 3))) != 0)
			{
				std.basic_string name = default;
				IntPtr text = Marshal.StringToHGlobalAnsi(PlaygroundNames[index]);
				StringAssign(&name, (sbyte*)text);
				Marshal.FreeHGlobal(text);
				StringVector_PushBack(list, &name);
				StringDestruct(&name);
			}
		}
	}

	/// <summary>
	/// A joining device may pick among the numbered level's playgrounds only up to the index opened
	/// so far (offset 224).
	/// </summary>
	internal static void GameStateMenuMain_ClampToOpenedIndex(GameStateMenuMain* menu, int* lastIndex)
	{
		int opened = *(int*)((int)menu + 224);
		if (*lastIndex > opened)
		{
			*lastIndex = opened;
		}
	}

	/// <summary>
	/// Levels are numbered by their index, so a given index resolves to itself.
	/// </summary>
	internal static int GameStateMenuMain_ResolveLevelIndex(GameStateMenuMain* menu, int levelIndex)
	{
		return levelIndex;
	}

	/// <summary>
	/// Sets the count of thumbnails on the current page (offset 104) from the total (100), the page
	/// size (108) and the page (112).
	/// </summary>
	internal static void MenuChoosePlaygroundByThumbnail_UpdatePageCount(MenuChoosePlaygroundByThumbnail* view)
	{
		int count = *(int*)((int)view + 100) - *(int*)((int)view + 108) * *(int*)((int)view + 112);
		if (count > *(int*)((int)view + 108))
		{
			count = *(int*)((int)view + 108);
		}
		*(int*)((int)view + 104) = count < 0 ? 0 : count;
	}

	/// <summary>
	/// Selects the first thumbnail of the current page, or clears the selection (-1) when select is
	/// false or the page is empty.
	/// </summary>
	internal static void MenuChoosePlaygroundByThumbnail_ResetSelection(MenuChoosePlaygroundByThumbnail* view, [MarshalAs(UnmanagedType.U1)] bool select)
	{
		int selected = -1;
		if (select && *(int*)((int)view + 104) > 0)
		{
			selected = *(int*)((int)view + 108) * *(int*)((int)view + 112);
		}
		*(int*)((int)view + 116) = selected;
	}

	/// <summary>
	/// The text offset (36) scrolls up by the speed at offset 40 (units a second) and starts over
	/// from 0 once it has passed the end offset (44).
	/// </summary>
	internal static void MenuScrollView_Update(MenuScrollView* view, float dt)
	{
		ViewBase_Update((ViewBase*)view, dt);
		float offset = *(float*)((int)view + 36) - *(float*)((int)view + 40) * dt;
		if (offset < *(float*)((int)view + 44))
		{
			offset = 0f;
		}
		*(float*)((int)view + 36) = offset;
	}

	/// <summary>
	/// The help pages lie side by side on one sheet: the quad at offset 40 is moved to the page's
	/// cell, one quad width per page.
	/// </summary>
	internal static void MenuHelpView_UpdatePageQuad(MenuHelpView* view)
	{
		int quad = *(int*)((int)view + 40);
		if (quad != 0)
		{
			float width = *(float*)(quad + 44);
			JQuad_SetTextureRect(quad, *(int*)((int)view + 36) * width, *(float*)(quad + 40), width, *(float*)(quad + 48));
		}
	}

	/// <summary>
	/// The value table the views show: +0 int* values, +4 count, +8 non-zero while it is being
	/// refreshed (views then keep their shown values).
	/// </summary>
	private static int valueTable;

	internal static int GetValueTable()
	{
		if (valueTable == 0)
		{
			valueTable = (int)@new(12u);
		}
		return valueTable;
	}

	internal static int ValueTable_GetValue(int manager, int key, int defaultValue)
	{
		if (key >= 0 && key < *(int*)(manager + 4))
		{
			return *(int*)(*(int*)manager + key * 4);
		}
		return defaultValue;
	}

	/// <summary>
	/// Touch-down on a button: a visible, enabled button eats a touch inside its rectangle
	/// (left/top edges in, right/bottom edges out).
	/// </summary>
	internal static HandleResultType BaseButton_HandleTouchDown(BaseButton* button, JTouch* touch)
	{
		if (button->isVisible && button->mEnabled && touch->mX >= button->mX && touch->mX < button->mX + button->mWidth && touch->mY >= button->mY && touch->mY < button->mY + button->mHeight)
		{
			return HandleResultType.Handled;
		}
		return HandleResultType.NotHandled;
	}

	/// <summary>
	/// The touch centres the thumb: its offset along the bar, less half the thumb, is mapped to a
	/// value by ScrollBar_PositionToValue.
	/// </summary>
	internal static void ScrollBar_SetValueFromTouch(ScrollBar* bar, float x, float y)
	{
		float along = bar->mMode == ScrollMode.SM_VERTICAL ? y - bar->mY : x - bar->mX;
		bar->mValue = ScrollBar_PositionToValue(bar, along - bar->mThumbHeight * 0.5f);
	}

	/// <summary>
	/// Thumbnail half width and half height; the column and row centres below are set from them
	/// by InitThumbnail0CenterX..InitThumbnail2CenterY, as the game's static initialisers did.
	/// </summary>
	internal static float ThumbnailHalfWidth = 50f;

	internal static float ThumbnailHalfHeight = 33f;

	internal static float Thumbnail0CenterX;

	internal static float Thumbnail1CenterX;

	internal static float Thumbnail2CenterX;

	internal static float Thumbnail0CenterY;

	internal static float Thumbnail1CenterY;

	internal static float Thumbnail2CenterY;

	internal static readonly bool thumbnailLayoutSet = SetThumbnailLayout();

	private static bool SetThumbnailLayout()
	{
		InitThumbnail0CenterX();
		InitThumbnail0CenterY();
		InitThumbnail1CenterX();
		InitThumbnail1CenterY();
		InitThumbnail2CenterX();
		InitThumbnail2CenterY();
		return true;
	}
}
