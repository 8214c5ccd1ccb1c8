using System;

internal unsafe partial class Module1
{
	// The Editor's three vectors: BrickInfo records (24 bytes) at 212, CharacterInfo records (40 bytes)
	// at 236 and BaseButton* at 260; each has +12 first, +16 last, +20 end. A grid cell is 32 world
	// units; touch handlers pass world/100, snapped like Editor_SelectAt (columns -50..50, rows -20..20).

	/// <summary>
	/// Camera set-up: a 480x320 screen centred at (240, 160) over the whole grid (half a cell past the
	/// outer cells), centre (0, 0), zoom 1, no follow target.
	/// </summary>
	internal static void Editor_InitCamera(Editor* editor)
	{
		float* camera = (float*)((nint)editor + 40);
		camera[2] = 480f;
		camera[3] = 320f;
		camera[4] = 240f;
		camera[5] = 160f;
		camera[6] = -1616f;
		camera[7] = 1616f;
		camera[8] = -656f;
		camera[9] = 656f;
		camera[10] = 0f;
		camera[11] = 0f;
		camera[12] = 1f;
		*(int*)(camera + 13) = 0;
	}

	/// <summary>
	/// One 32x32 button per edit mode (0..13) along the bottom of the screen; button i stands for mode i.
	/// The list starts empty.
	/// </summary>
	internal static void Editor_CreateModeButtons(Editor* editor)
	{
		*(int*)((nint)editor + 276) = *(int*)((nint)editor + 272);
		for (int mode = 0; mode < 14; mode++)
		{
			BaseButton* button = (BaseButton*)@new(32u);
			*(float*)((nint)button + 4) = (float)(16 + mode * 32);
			*(float*)((nint)button + 8) = 288f;
			*(float*)((nint)button + 12) = 32f;
			*(float*)((nint)button + 16) = 32f;
			*(bool*)((nint)button + 24) = true;
			BaseButton_SetEnabled(button, true);
			VectorPushBack((byte*)editor + 260, 4u, &button);
		}
	}

	/// <summary>
	/// Empties the level: no bricks, no characters.
	/// </summary>
	internal static void Editor_ClearLevel(Editor* editor)
	{
		*(int*)((nint)editor + 228) = *(int*)((nint)editor + 224);
		*(int*)((nint)editor + 252) = *(int*)((nint)editor + 248);
	}

	/// <summary>
	/// Clears the gesture state: no drag, no selection rectangle, no press, no button.
	/// </summary>
	internal static void Editor_ResetGesture(Editor* editor)
	{
		editor->mDragging = false;
		editor->mSelecting = false;
		editor->mIsMove = false;
		editor->mIsScale = false;
		editor->mSelectedButton = null;
	}

	/// <summary>
	/// Sets the edit mode. The selected brick and character belong to the old mode's gesture, so they
	/// are dropped.
	/// </summary>
	internal static void Editor_SetEditMode(Editor* editor, EditMode mode)
	{
		editor->mSelectedMode = (int)mode;
		editor->mMinBrickInfo = null;
		editor->mMinCharInfo = null;
		editor->mDragging = false;
	}

	/// <summary>
	/// Reads the grid points text: integers (an optional '-' then digits) separated by anything else,
	/// taken three at a time as column, row and brick type. An incomplete last group is ignored.
	/// </summary>
	internal static void Editor_LoadGridPoints(Editor* editor, sbyte* text)
	{
		int* values = stackalloc int[3];
		int count = 0;
		sbyte* p = text;
		while (*p != 0)
		{
			if (*p >= 48 && *p <= 57 || *p == 45 && p[1] >= 48 && p[1] <= 57)
			{
				int sign = 1;
				if (*p == 45)
				{
					sign = -1;
					p++;
				}
				int value = 0;
				while (*p >= 48 && *p <= 57)
				{
					value = value * 10 + (*p - 48);
					p++;
				}
				values[count++] = sign * value;
				if (count == 3)
				{
					EditorPutBrick(editor, values[0], values[1], (BrickType)values[2]);
					count = 0;
				}
			}
			else
			{
				p++;
			}
		}
	}

	/// <summary>
	/// The editable area under the bricks.
	/// </summary>
	internal static void Editor_RenderEditArea(Editor* editor, JRenderer* renderer)
	{
		EditorColor(renderer, 1f, 1f, 1f, 0.5f);
		JRenderer_FillRect(renderer, -1616f, -656f, 3232f, 1312f);
		EditorColor(renderer, 1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// Bricks as filled cells: rails blue, checkpoints yellow, the rest brown.
	/// </summary>
	internal static void Editor_RenderBricks(Editor* editor, JRenderer* renderer)
	{
		for (int brick = *(int*)((nint)editor + 224); brick != *(int*)((nint)editor + 228); brick += 24)
		{
			int type = *(int*)(brick + 8);
			if (type >= 20)
			{
				EditorColor(renderer, 0.2f, 0.4f, 0.9f, 1f);
			}
			else if (type == 18)
			{
				EditorColor(renderer, 0.9f, 0.8f, 0.1f, 1f);
			}
			else
			{
				EditorColor(renderer, 0.6f, 0.4f, 0.2f, 1f);
			}
			JRenderer_FillRect(renderer, (float)(*(int*)brick * 32 - 16), (float)(*(int*)(brick + 4) * 32 - 16), 32f, 32f);
		}
		EditorColor(renderer, 1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// Characters as 24x24 squares in their cells: removable red, explosive orange.
	/// </summary>
	internal static void Editor_RenderCharacters(Editor* editor, JRenderer* renderer)
	{
		for (int character = *(int*)((nint)editor + 248); character != *(int*)((nint)editor + 252); character += 40)
		{
			if (*(int*)(character + 8) == 1)
			{
				EditorColor(renderer, 1f, 0.5f, 0f, 1f);
			}
			else
			{
				EditorColor(renderer, 0.9f, 0.1f, 0.1f, 1f);
			}
			JRenderer_FillRect(renderer, (float)(*(int*)character * 32 - 12), (float)(*(int*)(character + 4) * 32 - 12), 24f, 24f);
		}
		EditorColor(renderer, 1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// Drag preview: the cells of the dragged brick and character, highlighted.
	/// </summary>
	internal static void Editor_RenderDragPreview(Editor* editor, JRenderer* renderer)
	{
		EditorColor(renderer, 1f, 1f, 0f, 0.5f);
		if (editor->mMinBrickInfo != null)
		{
			JRenderer_FillRect(renderer, (float)(editor->mMinBrickInfo->mCol * 32 - 16), (float)(editor->mMinBrickInfo->mRow * 32 - 16), 32f, 32f);
		}
		if (editor->mMinCharInfo != null)
		{
			JRenderer_FillRect(renderer, (float)(editor->mMinCharInfo->mCol * 32 - 16), (float)(editor->mMinCharInfo->mRow * 32 - 16), 32f, 32f);
		}
		EditorColor(renderer, 1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// Each checkpoint's free column (Editor_GetCheckPointRowRange), shaded.
	/// </summary>
	internal static void Editor_RenderCheckPointColumns(Editor* editor, JRenderer* renderer)
	{
		EditorColor(renderer, 0.9f, 0.8f, 0.1f, 0.3f);
		for (int brick = *(int*)((nint)editor + 224); brick != *(int*)((nint)editor + 228); brick += 24)
		{
			if (*(int*)(brick + 8) == 18)
			{
				int minRow = *(int*)(brick + 4);
				int maxRow = minRow;
				Editor_GetCheckPointRowRange(editor, (BrickInfo*)brick, &minRow, &maxRow);
				JRenderer_FillRect(renderer, (float)(*(int*)brick * 32 - 16), (float)(minRow * 32 - 16), 32f, (float)((maxRow - minRow + 1) * 32));
			}
		}
		EditorColor(renderer, 1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// Overlay in screen space: the visible mode buttons, the current mode's one white.
	/// </summary>
	internal static void Editor_RenderModeButtons(Editor* editor, JRenderer* renderer)
	{
		int first = *(int*)((nint)editor + 272);
		for (int slot = first; slot != *(int*)((nint)editor + 276); slot += 4)
		{
			BaseButton* button = *(BaseButton**)slot;
			if (!button->isVisible)
			{
				continue;
			}
			if ((slot - first) / 4 == editor->mSelectedMode)
			{
				EditorColor(renderer, 1f, 1f, 1f, 1f);
			}
			else
			{
				EditorColor(renderer, 0.5f, 0.5f, 0.5f, 0.8f);
			}
			JRenderer_FillRect(renderer, button->mX, button->mY, button->mWidth, button->mHeight);
		}
		EditorColor(renderer, 1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// The selection rectangle between its two corners, in screen space.
	/// </summary>
	internal static void Editor_RenderSelection(Editor* editor, JRenderer* renderer)
	{
		float left = Math.Min(editor->mSelectX0, editor->mSelectX1);
		float top = Math.Min(editor->mSelectY0, editor->mSelectY1);
		EditorColor(renderer, 0.2f, 0.4f, 1f, 0.3f);
		JRenderer_FillRect(renderer, left, top, Math.Max(editor->mSelectX0, editor->mSelectX1) - left, Math.Max(editor->mSelectY0, editor->mSelectY1) - top);
		EditorColor(renderer, 1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// The visible, enabled button whose rectangle holds the screen point, or null.
	/// </summary>
	internal static BaseButton* Editor_FindButtonAt(Editor* editor, float x, float y)
	{
		for (int slot = *(int*)((nint)editor + 272); slot != *(int*)((nint)editor + 276); slot += 4)
		{
			BaseButton* button = *(BaseButton**)slot;
			if (button->isVisible && button->mEnabled && x >= button->mX && x < button->mX + button->mWidth && y >= button->mY && y < button->mY + button->mHeight)
			{
				return button;
			}
		}
		return null;
	}

	/// <summary>
	/// A press while selecting: the rectangle spans the previous press and this one.
	/// </summary>
	internal static void Editor_UpdateSelection(Editor* editor, float x, float y)
	{
		editor->mSelectX0 = editor->mSelectX1;
		editor->mSelectY0 = editor->mSelectY1;
		editor->mSelectX1 = x;
		editor->mSelectY1 = y;
	}

	/// <summary>
	/// Erases the brick at the point's cell. The records behind it move down, so the selected brick is
	/// dropped. Every caller passes 0 for the last argument.
	/// </summary>
	internal static void Editor_EraseBrick(Editor* editor, float x, float y, int unused)
	{
		BrickInfo* brick = Editor_FindBrick(editor, EditorSnap(x, 50), EditorSnap(y, 20), 0);
		if (brick != null)
		{
			brick = FindBrickInfo(*(BrickInfo**)((nint)editor + 224), *(BrickInfo**)((nint)editor + 228), brick);
			EditorRemove(editor, 212, 24u, brick);
			editor->mMinBrickInfo = null;
		}
	}

	/// <summary>
	/// Erases the character at the point's cell, as Editor_EraseBrick does for bricks.
	/// </summary>
	internal static void Editor_EraseCharacter(Editor* editor, float x, float y, int unused)
	{
		CharacterInfo* character = Editor_FindCharacter(editor, EditorSnap(x, 50), EditorSnap(y, 20), 0);
		if (character != null)
		{
			character = FindCharacterInfo(*(CharacterInfo**)((nint)editor + 248), *(CharacterInfo**)((nint)editor + 252), character);
			EditorRemove(editor, 236, 40u, character);
			editor->mMinCharInfo = null;
		}
	}

	/// <summary>
	/// Places a brick of the type at the point's cell (EditorPutBrick).
	/// </summary>
	internal static void Editor_PlaceBrick(Editor* editor, float x, float y, BrickType type)
	{
		EditorPutBrick(editor, EditorSnap(x, 50), EditorSnap(y, 20), type);
	}

	/// <summary>
	/// Places a character of the type at the point's cell; one already there takes the type instead.
	/// A new one starts at rail index 0.
	/// </summary>
	internal static void Editor_PlaceCharacter(Editor* editor, float x, float y, CharacterType type)
	{
		int col = EditorSnap(x, 50);
		int row = EditorSnap(y, 20);
		CharacterInfo* character = Editor_FindCharacter(editor, col, row, 0);
		if (character != null)
		{
			character->mCharacterType = (int)type;
			return;
		}
		int* record = stackalloc int[10];
		record[0] = col;
		record[1] = row;
		record[2] = (int)type;
		VectorPushBack((byte*)editor + 236, 40u, record);
		editor->mMinCharInfo = null;
	}

	/// <summary>
	/// Moves the selected brick and character to the point's cell when no other brick (or character)
	/// is there. The drag preview is on while something is selected.
	/// </summary>
	internal static void Editor_MoveSelected(Editor* editor, float x, float y)
	{
		int col = EditorSnap(x, 50);
		int row = EditorSnap(y, 20);
		BrickInfo* brick = editor->mMinBrickInfo;
		if (brick != null && Editor_FindBrick(editor, col, row, 0) == null)
		{
			brick->mCol = col;
			brick->mRow = row;
		}
		CharacterInfo* character = editor->mMinCharInfo;
		if (character != null && Editor_FindCharacter(editor, col, row, 0) == null)
		{
			character->mCol = col;
			character->mRow = row;
		}
		editor->mDragging = brick != null || character != null;
	}

	/// <summary>
	/// The brick at a cell, or null. Every caller passes 0 for the last argument.
	/// </summary>
	internal static BrickInfo* Editor_FindBrick(Editor* editor, int col, int row, int unused)
	{
		for (int brick = *(int*)((nint)editor + 224); brick != *(int*)((nint)editor + 228); brick += 24)
		{
			if (*(int*)brick == col && *(int*)(brick + 4) == row)
			{
				return (BrickInfo*)brick;
			}
		}
		return null;
	}

	/// <summary>
	/// The character at a cell, or null. Every caller passes 0 for the last argument.
	/// </summary>
	internal static CharacterInfo* Editor_FindCharacter(Editor* editor, int col, int row, int unused)
	{
		for (int character = *(int*)((nint)editor + 248); character != *(int*)((nint)editor + 252); character += 40)
		{
			if (*(int*)character == col && *(int*)(character + 4) == row)
			{
				return (CharacterInfo*)character;
			}
		}
		return null;
	}

	/// <summary>
	/// The number of rail bricks (codes 20..33).
	/// </summary>
	internal static int Editor_CountRailBricks(Editor* editor)
	{
		int count = 0;
		for (int brick = *(int*)((nint)editor + 224); brick != *(int*)((nint)editor + 228); brick += 24)
		{
			if (*(int*)(brick + 8) >= 20)
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Snaps a world/100 coordinate to a cell as Editor_SelectAt does: 100/32 scale, half away from zero, clamped to
	/// [-limit, limit].
	/// </summary>
	internal static int EditorSnap(float p, int limit)
	{
		float scaled = (float)((double)p * 100.0 * 0.03125);
		int cell = (int)(double)(float)((double)scaled + (p > 0f ? 0.5 : -0.5));
		return cell < -limit ? -limit : (cell > limit ? limit : cell);
	}

	/// <summary>
	/// Puts a brick of the type in the cell; one already there takes the type instead. A checkpoint takes
	/// the index after the highest one placed. A new record may move the vector, so the selected
	/// brick is dropped.
	/// </summary>
	internal static void EditorPutBrick(Editor* editor, int col, int row, BrickType type)
	{
		int checkPointIndex = 0;
		if (type == BrickType.BT_CHECKPOINT)
		{
			for (int other = *(int*)((nint)editor + 224); other != *(int*)((nint)editor + 228); other += 24)
			{
				if (*(int*)(other + 8) == 18 && *(int*)(other + 12) >= checkPointIndex)
				{
					checkPointIndex = *(int*)(other + 12) + 1;
				}
			}
		}
		BrickInfo* brick = Editor_FindBrick(editor, col, row, 0);
		if (brick != null)
		{
			if (brick->mBrickType != (int)type)
			{
				brick->mBrickType = (int)type;
				brick->mCheckPointIndex = checkPointIndex;
			}
			return;
		}
		int* record = stackalloc int[6];
		record[0] = col;
		record[1] = row;
		record[2] = (int)type;
		record[3] = checkPointIndex;
		VectorPushBack((byte*)editor + 212, 24u, record);
		editor->mMinBrickInfo = null;
	}

	/// <summary>
	/// Flushes what was drawn in the old colour, then sets the new one.
	/// </summary>
	internal static void EditorColor(JRenderer* renderer, float red, float green, float blue, float alpha)
	{
		JRenderer_Flush(renderer);
		glColor4f(red, green, blue, alpha);
	}

	/// <summary>
	/// erase of the size-byte record at the position: the records behind it move down one place.
	/// </summary>
	internal static void EditorRemove(Editor* editor, int vector, uint size, void* position)
	{
		int* fields = (int*)((nint)editor + vector);
		uint tail = (uint)(fields[4] - (int)position) - size;
		if (tail != 0u)
		{
			memmove_s(position, tail, (void*)((int)position + (int)size), tail);
		}
		fields[4] -= (int)size;
	}
}
