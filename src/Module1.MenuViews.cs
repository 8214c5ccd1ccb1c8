/*
 * Reads and writes the main menu state and its views through fixed byte offsets into raw native
 * objects, and supplies small container helpers for string vectors, view-pointer arrays and a
 * string-to-string tree. The playground picker is the main shared-state path:
 * RebuildPlaygroundList fills the 28-byte-string vector at +100 and stores its last index at +92.
 * GetVisiblePlaygrounds, SelectPlayground and ClampSelection then work within that range, using
 * the first visible index at +88, the selected index at +96 and the selected name at +124. Text
 * fields for the room name, room password and playground name take appended text only while below
 * a length cap, and separate checks decide validity. The view callbacks mostly forward to
 * ViewBase, which refreshes type-3 items from the value table.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Linear search over 40-byte records from _First up to _Last. A record matches when the 32-bit
    /// words at offsets 4, 8 and 0 all equal those of _Val. The word at offset 4 is compared first
    /// and is read from _Val only once. Returns the first match, or _Last when nothing matches or
    /// the range is empty.
    /// </summary>
    internal static unsafe CharacterInfo* FindCharacterInfo(CharacterInfo* _First, CharacterInfo* _Last, CharacterInfo* _Val) {
        if (_First != _Last) {
            // Cached once because it is compared against every record.
            uint valKey = *(uint*)((int)_Val + 4);
            do {
                bool isMatch;
                if ((*(uint*)((int)_First + 4) == valKey) && (*(uint*)((int)_First + 8) == *(uint*)((int)_Val + 8)) && (*(uint*)_First == *(uint*)_Val)) {
                    isMatch = true;
                }
                else {
                    isMatch = false;
                }
                if (isMatch) {
                    break;
                }
                // Records are 40 bytes apart, so _Last must sit a whole number of 40-byte steps
                // after _First, or the loop never meets it.
                _First = (CharacterInfo*)((int)_First + 40);
            }
            while (_First != _Last);
        }
        return _First;
    }

    /// <summary>
    /// Copy-constructs a reference-counted handle in place. The object pointer in _Val's first word
    /// is copied into _Ptr, and when it is non-zero the counter at offset 4 of the object is raised
    /// by one, so the new copy shares ownership.
    /// </summary>
    internal static unsafe void ConstructRefCountedHandle(std.RefCountedHandleAllocator* allocator, RefCountedHandle* _Ptr, RefCountedHandle* _Val) {
        void* place = (void*)_Ptr;
        RefCountedHandle* target = _Ptr;
        bool constructed = false;
        try {
            // A null destination skips the copy, yet it still counts as constructed.
            if (_Ptr != null) {
                int reference = *(int*)_Val;
                *(int*)_Ptr = reference;
                // A zero reference means an empty handle with no object, so there is no counter to
                // raise.
                if (reference != 0) {
                    RCObject* refObject = (RCObject*)reference;
                    *(int*)((int)refObject + 4) = *(int*)((int)refObject + 4) + 1;
                }
            }
            constructed = true;
        }
        finally {
            // constructed stays false only when an exception leaves the try block early; the
            // storage at target is then handed to delete.
            if (!constructed) {
                delete((void*)target, place);
            }
        }
    }

    /// <summary>
    /// Assigns each 28-byte string in [_First, _Last) to the matching slot from _Dest onward and
    /// returns the end of the written range. For a three-string source spanning 84 bytes, destEnd
    /// is _Dest + 84.
    /// </summary>
    internal static unsafe std.basic_string* CopyStrings(std.basic_string* _First, std.basic_string* _Last, std.basic_string* _Dest) {
        // Computed before the loop, so an empty range returns _Dest unchanged.
        std.basic_string* destEnd = (std.basic_string*)(((int)_Last - (int)_First) / 28 * 28 + (int)_Dest);
        std.basic_string* source = _First;
        if (_First != _Last)
        {
            // A fixed byte distance between source and destination lets one pointer walk both
            // ranges.
            int offset = (int)_Dest - (int)_First;
            do
            {
                StringAssign((std.basic_string*)(offset + (int)source), source);
                source = (std.basic_string*)((int)source + 28);
            }
            while (source != _Last);
        }
        return destEnd;
    }

    /// <summary>
    /// Returns the int stored at offset 48 of the menu.
    /// </summary>
    internal static unsafe int grx(GameStateMenuMain* menu) {
        return *(int*)((int)menu + 48);
    }

    /// <summary>
    /// Sets the byte flag at offset 216 to 1. No code here clears it.
    /// </summary>
    internal static unsafe void gry(GameStateMenuMain* menu) {
        *(sbyte*)((int)menu + 216) = 1;
    }

    /// <summary>
    /// Sets the byte flag at offset 217 to 1, next to the one that gry sets.
    /// </summary>
    internal static unsafe void grz(GameStateMenuMain* menu) {
        *(sbyte*)((int)menu + 217) = 1;
    }

    /// <summary>
    /// The index at +96 is the selection that SelectPlayground and ClampSelection maintain; -1
    /// means no valid selection.
    /// </summary>
    internal static unsafe int GameStateMenuMain_GetSelectedIndex(GameStateMenuMain* menu) {
        return *(int*)((int)menu + 96);
    }

    internal static unsafe GameType GameStateMenuMain_GetGameType(GameStateMenuMain* menu) {
        return *(GameType*)((int)menu + 212);
    }

    /// <summary>
    /// True when the byte at offset 289 is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gsc(GameStateMenuMain* menu) {
        return *(byte*)((int)menu + 289) != 0;
    }

    internal static unsafe void gsi(GameStateMenuMain* menu) {
    }

    internal static unsafe void gsj(GameStateMenuMain* menu) {
    }

    /// <summary>
    /// Forwards the idle tick to the current view only when that view's type id at offset 4 is 14;
    /// the view is then treated as a GameStatePrototype.
    /// </summary>
    internal static unsafe void GameStateMenuMain_OnIdle(GameStateMenuMain* menu) {
        ViewBase* view = GameStateMenuMain_GetCurrentView(menu);
        if (view != null && *(int*)((int)view + 4) == 14)
        {
            GameStatePrototype_OnMenuFrame((GameStatePrototype*)view);
        }
    }

    /// <summary>
    /// The sound manager keeps a pending music id at offset 4, with -1 meaning none. The id is
    /// reset to -1 before the play call, so one request plays once even if this runs every frame.
    /// The byte at offset 10 becomes the bool argument of PlayMusic.
    /// </summary>
    internal static unsafe void GameStateMenuMain_PlayPendingMusic(GameStateMenuMain* menu) {
        SoundManager* sm = GetSoundManager();
        int pendingMusic = *(int*)((int)sm + 4);
        if (pendingMusic != -1)
        {
            MusicType musicType = (MusicType)pendingMusic;
            *(int*)((int)sm + 4) = -1;
            SoundManager_PlayMusic(sm, musicType, *(sbyte*)((int)sm + 10) != 0);
        }
    }

    internal static unsafe void GameStateMenuMain_SetGameType(GameStateMenuMain* menu, GameType gameType) {
        *(GameType*)((int)menu + 212) = gameType;
    }

    /// <summary>
    /// An unset port is stored as -1 and falls back to 1234.
    /// </summary>
    internal static unsafe int GameStateMenuMain_GetServerPort(GameStateMenuMain* menu) {
        int port;
        if ((port = *(int*)((int)menu + 80)) == -1)
        {
            port = 1234;
        }
        return port;
    }

    /// <summary>
    /// When no port is stored at +84, the default depends on the role: 1235 when bForClient is
    /// true, 1234 otherwise, which matches the server default.
    /// </summary>
    internal static unsafe int GameStateMenuMain_GetClientPort(GameStateMenuMain* menu, [MarshalAs(UnmanagedType.U1)] bool bForClient) {
        int port;
        if ((port = *(int*)((int)menu + 84)) == -1)
        {
            int defaultPort = (!bForClient) ? 1234 : 1235;
            port = defaultPort;
        }
        return port;
    }

    /// <summary>
    /// The vector at +100 keeps its begin pointer at +12 and its end pointer at +16. The byte span
    /// divided by 28 gives the number of names.
    /// </summary>
    internal static unsafe int GameStateMenuMain_GetPlaygroundCount(GameStateMenuMain* menu) {
        return (*(int*)((int)menu + 100 + 16) - *(int*)((int)menu + 100 + 12)) / 28;
    }

    /// <summary>
    /// Fills playgroundList with a window of at most four names, starting at the first visible
    /// index (+88) and never passing the last valid index (+92). highlightItemIndex is set to the
    /// position within that window of the name equal to the selected name at +124, or to -1. For
    /// example, first=6 and last=7 give endIndex = min(10, 8) = 8, so two names are listed; if name
    /// 7 is the selected one, the highlight is 1.
    /// </summary>
    internal static unsafe void GameStateMenuMain_GetVisiblePlaygrounds(GameStateMenuMain* menu, std.StringVector* playgroundList, int* highlightItemIndex) {
        // The output list is cleared first, so an empty window still returns an empty list and a
        // highlight of -1.
        StringVector_Clear(playgroundList);
        int firstIndex = *(int*)((int)menu + 88);
        int endIndex = firstIndex + 4;
        int itemLimit = *(int*)((int)menu + 92) + 1;
        if (endIndex > itemLimit)
        {
            endIndex = itemLimit;
        }
        *highlightItemIndex = -1;
        int index = firstIndex;
        if (index >= endIndex)
        {
            return;
        }
        std.StringVector* names = (std.StringVector*)((int)menu + 100);
        std.basic_string* selectedName = (std.basic_string*)((int)menu + 124);
        int itemIndex = 0;
        int offset = firstIndex * 28;
        do
        {
            // Every element access is checked against the current vector size; out-of-range
            // positions go to the CRT invalid-parameter handler.
            if ((uint)index >= (uint)((*(int*)((int)names + 16) - *(int*)((int)names + 12)) / 28))
            {
                _invalid_parameter_noinfo();
            }
            std.basic_string* name = (std.basic_string*)(*(int*)((int)names + 12) + offset);
            if (StringEquals(name, selectedName))
            {
                *highlightItemIndex = itemIndex;
            }
            StringVector_PushBack(playgroundList, name);
            index++;
            offset += 28;
            itemIndex++;
        }
        while (index < endIndex);
    }

    /// <summary>
    /// Chooses a playground bit mask from the level at +220, refills the name vector at +100, then
    /// sets the last valid index at +92 and clamps the selection at +96 into range. For levels 1 to
    /// 6, a non-client adds bit 512 to the level's own bit: level 1 gives 8 for a client and 8 +
    /// 512 = 520 otherwise. Levels 0, 7 to 10 ignore the role, and any other level leaves the mask
    /// at 0.
    /// </summary>
    internal static unsafe void GameStateMenuMain_RebuildPlaygroundList(GameStateMenuMain* menu) {
        int playgroundMask = 0;
        bool bForClient = GameStateMenuMain_IsClient(menu);
        switch (*(int*)((int)menu + 220))
        {
            case 0:
            {
                playgroundMask = 1023;
                break;
            }
            case 1:
            {
                playgroundMask = 8;
                if (!bForClient)
                {
                    playgroundMask = 520;
                }
                break;
            }
            case 2:
            {
                playgroundMask = 16;
                if (!bForClient)
                {
                    playgroundMask = 528;
                }
                break;
            }
            case 3:
            {
                playgroundMask = 32;
                if (!bForClient)
                {
                    playgroundMask = 544;
                }
                break;
            }
            case 4:
            {
                playgroundMask = 64;
                if (!bForClient)
                {
                    playgroundMask = 576;
                }
                break;
            }
            case 5:
            {
                playgroundMask = 128;
                if (!bForClient)
                {
                    playgroundMask = 640;
                }
                break;
            }
            case 6:
            {
                playgroundMask = 256;
                if (!bForClient)
                {
                    playgroundMask = 768;
                }
                break;
            }
            case 7:
            case 9:
            {
                playgroundMask = 514;
                break;
            }
            case 8:
            {
                playgroundMask = 513;
                break;
            }
            case 10:
            {
                playgroundMask = 516;
                break;
            }
        }
        std.StringVector* playgrounds = (std.StringVector*)((int)menu + 100);
        FillPlaygroundNames(playgrounds, playgroundMask);
        int* lastIndex = (int*)((int)menu + 92);
        *lastIndex = (*(int*)((int)playgrounds + 16) - *(int*)((int)playgrounds + 12)) / 28 - 1;
        int level = *(int*)((int)menu + 220);
        bool isNumberedLevel = level >= 1 && level <= 6;
        // Only a client on a numbered level 1 to 6 may have its last index lowered further by the
        // opened-index limit.
        if (isNumberedLevel && bForClient)
        {
            GameStateMenuMain_ClampToOpenedIndex(menu, lastIndex);
        }
        // Clamps in two steps: first to 0, then down to the last index. With an empty list the
        // selection becomes 0 and is then lowered to -1.
        if (*(int*)((int)menu + 96) < 0)
        {
            *(int*)((int)menu + 96) = 0;
        }
        int maxIndex = *lastIndex;
        if (maxIndex < *(int*)((int)menu + 96))
        {
            *(int*)((int)menu + 96) = maxIndex;
        }
    }

    /// <summary>
    /// The same two-step clamp as the end of RebuildPlaygroundList, against the current last index
    /// at +92.
    /// </summary>
    internal static unsafe void GameStateMenuMain_ClampSelection(GameStateMenuMain* menu) {
        if (*(int*)((int)menu + 96) < 0)
        {
            *(int*)((int)menu + 96) = 0;
        }
        int maxIndex = *(int*)((int)menu + 92);
        if (maxIndex < *(int*)((int)menu + 96))
        {
            *(int*)((int)menu + 96) = maxIndex;
        }
    }

    /// <summary>
    /// index is a position in the four-row window, so values of 4 or more are capped at 3 before
    /// the first visible index is added. For example, first=4 and index=5 give 4 + 3 = 7. A result
    /// outside 0 to last sets the selection to -1 and keeps the stored name.
    /// </summary>
    internal static unsafe void GameStateMenuMain_SelectPlayground(GameStateMenuMain* menu, int index) {
        if (index >= 4)
        {
            index = 3;
        }
        int selected = *(int*)((int)menu + 88) + index;
        if (selected >= 0 && selected <= *(int*)((int)menu + 92))
        {
            *(int*)((int)menu + 96) = selected;
            // The checked bound is the vector size, which can exceed the last index at +92 after
            // the opened-index clamp.
            if ((uint)selected >= (uint)((*(int*)((int)menu + 100 + 16) - *(int*)((int)menu + 100 + 12)) / 28))
            {
                _invalid_parameter_noinfo();
            }
            StringAssign((std.basic_string*)((int)menu + 124), (std.basic_string*)(selected * 28 + *(int*)((int)menu + 100 + 12)));
        }
        else
        {
            *(int*)((int)menu + 96) = -1;
        }
    }

    /// <summary>
    /// Stores the index and name without checking either against the vector.
    /// </summary>
    internal static unsafe void GameStateMenuMain_SelectPlayground(GameStateMenuMain* menu, int index, std.basic_string* playgroundName) {
        *(int*)((int)menu + 96) = index;
        StringAssign((std.basic_string*)((int)menu + 124), playgroundName);
    }

    internal static unsafe void GameStateMenuMain_GetPlaygroundFileName(GameStateMenuMain* menu, std.basic_string* playgroundFileName) {
        StringAssign(playgroundFileName, (std.basic_string*)((int)menu + 124));
    }

    /// <summary>
    /// Only the current length is checked, so a multi-character append at length 19 can leave the
    /// name longer than 20 characters.
    /// </summary>
    internal static unsafe void GameStateMenuMain_AppendPlaygroundName(GameStateMenuMain* menu, sbyte* str) {
        std.basic_string* playgroundName = (std.basic_string*)((int)menu + 124);
        if (StringLength(playgroundName) < 20U)
        {
            StringAppend(playgroundName, str);
        }
    }

    /// <summary>
    /// True when the byte at offset 180 is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gtu(GameStateMenuMain* menu) {
        return *(byte*)((int)menu + 180) != 0;
    }

    /// <summary>
    /// Copies the stored room name (+152) into the caller's string.
    /// </summary>
    internal static unsafe void GameStateMenuMain_GetRoomName(GameStateMenuMain* menu, std.basic_string* roomName) {
        StringAssign(roomName, (std.basic_string*)((int)menu + 152));
    }

    internal static unsafe void GameStateMenuMain_AppendRoomName(GameStateMenuMain* menu, sbyte* str) {
        std.basic_string* roomName = (std.basic_string*)((int)menu + 152);
        // The room name takes appends only below 30 characters. GameStateMenuMain_IsRoomNameValid accepts a room name of 1 to 30
        // characters, so an empty name is rejected.
        if (StringLength(roomName) < 30U)
        {
            StringAppend(roomName, str);
        }
    }

    /// <summary>
    /// Pairs with AppendRoomName: a name is valid at 1 to 30 characters.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GameStateMenuMain_IsRoomNameValid(GameStateMenuMain* menu) {
        std.basic_string* roomName = (std.basic_string*)((int)menu + 152);
        return StringLength(roomName) > 0U && StringLength(roomName) <= 30U;
    }

    /// <summary>
    /// True when the byte at offset 228 is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gtz(GameStateMenuMain* menu) {
        return *(byte*)((int)menu + 228) != 0;
    }

    /// <summary>
    /// The name (+232) and country code (+260) are stored as separate 28-byte strings, in the same
    /// order that GetRemoteUserInfo reads them back.
    /// </summary>
    internal static unsafe void GameStateMenuMain_SetRemoteUserInfo(GameStateMenuMain* menu, sbyte* remoteUserName, sbyte* remoteCountryCode) {
        StringAssign((std.basic_string*)((int)menu + 232), remoteUserName);
        StringAssign((std.basic_string*)((int)menu + 260), remoteCountryCode);
    }

    internal static unsafe void GameStateMenuMain_GetRemoteUserInfo(GameStateMenuMain* menu, std.basic_string* remoteUserName, std.basic_string* countryCode) {
        StringAssign(remoteUserName, (std.basic_string*)((int)menu + 232));
        StringAssign(countryCode, (std.basic_string*)((int)menu + 260));
    }

    /// <summary>
    /// Copies the stored password (+184) into the caller's string.
    /// </summary>
    internal static unsafe void GameStateMenuMain_GetRoomPassword(GameStateMenuMain* menu, std.basic_string* roomPassword) {
        StringAssign(roomPassword, (std.basic_string*)((int)menu + 184));
    }

    internal static unsafe void GameStateMenuMain_AppendRoomPassword(GameStateMenuMain* menu, sbyte* str) {
        std.basic_string* roomPassword = (std.basic_string*)((int)menu + 184);
        // The password takes appends only below 3 characters. GameStateMenuMain_IsRoomPasswordValid accepts either no password or
        // exactly 3 characters, so a partial password of 1 or 2 characters is invalid.
        if (StringLength(roomPassword) < 3U)
        {
            StringAppend(roomPassword, str);
        }
    }

    /// <summary>
    /// Pairs with AppendRoomPassword: an empty password or a full 3-character one passes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GameStateMenuMain_IsRoomPasswordValid(GameStateMenuMain* menu) {
        std.basic_string* roomPassword = (std.basic_string*)((int)menu + 184);
        return StringLength(roomPassword) == 0U || StringLength(roomPassword) == 3U;
    }

    /// <summary>
    /// The pointer received here sits 8 bytes past the address that GetCurrentView expects, so it
    /// is stepped back before the lookup. True only for a view whose type id is 13.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GameStateMenuMain_IsCurrentViewType13(GameStateMenuMain* menu) {
        ViewBase* currentView = GameStateMenuMain_GetCurrentView((GameStateMenuMain*)((int)menu + -8));
        return currentView != null && *(int*)((int)currentView + 4) == 13;
    }

    /// <summary>
    /// Stores the first visible index at +88 of the given pointer, then clamps the int at 96 bytes
    /// past the pointer minus 8 into the range 0 to the int at 100 bytes past it, using the same
    /// two-step clamp as ClampSelection.
    /// </summary>
    internal static unsafe void GameStateMenuMain_SetFirstVisibleIndex(GameStateMenuMain* menu, int index) {
        *(int*)((int)menu + 88) = index;
        if (*(int*)((int)menu + -8 + 96) < 0)
        {
            *(int*)((int)menu + -8 + 96) = 0;
        }
        int maxIndex = *(int*)((int)menu + -8 + 100);
        if (maxIndex < *(int*)((int)menu + -8 + 96))
        {
            *(int*)((int)menu + -8 + 96) = maxIndex;
        }
    }

    /// <summary>
    /// The selectable range starts at 0 and ends at the last valid index (+92), which is -1 for an
    /// empty list.
    /// </summary>
    internal static unsafe void GameStateMenuMain_GetIndexRange(GameStateMenuMain* menu, int* minVal, int* maxVal) {
        *minVal = 0;
        *maxVal = *(int*)((int)menu + 92);
    }

    internal static unsafe int GameStateMenuMain_GetFirstVisibleIndex(GameStateMenuMain* menu) {
        return *(int*)((int)menu + 88);
    }

    /// <summary>
    /// The int at +224 read here is not used by the clamping in this file.
    /// </summary>
    internal static unsafe int GameStateMenuMain_GetLastOpenedIndex(GameStateMenuMain* menu) {
        return *(int*)((int)menu + 224);
    }

    /// <summary>
    /// A levelIndex of -1 asks for the current level at +220; any other value is resolved by
    /// ResolveLevelIndex on the pointer stepped back by 8 bytes.
    /// </summary>
    internal static unsafe int GameStateMenuMain_GetLevel(GameStateMenuMain* menu, int levelIndex) {
        int result;
        if (levelIndex == -1)
        {
            result = *(int*)((int)menu + 220);
        }
        else
        {
            result = GameStateMenuMain_ResolveLevelIndex((GameStateMenuMain*)((int)menu + -8), levelIndex);
        }
        return result;
    }

    /// <summary>
    /// True while the selection at +96 is below the last index at +92, so it is false on the last
    /// item and when both are -1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GameStateMenuMain_IsSelectionBeforeLast(GameStateMenuMain* menu) {
        return *(int*)((int)menu + 96) < *(int*)((int)menu + 92);
    }

    /// <summary>
    /// The menu argument is not used; volume lives in the shared sound manager.
    /// </summary>
    internal static unsafe float GameStateMenuMain_GetMusicVolume(GameStateMenuMain* menu) {
        return SoundManager_GetMusicVolume(GetSoundManager());
    }

    internal static unsafe void GameStateMenuMain_SetMusicVolume(GameStateMenuMain* menu, float volumn) {
        SoundManager_SetMusicVolume(GetSoundManager(), volumn);
    }

    internal static unsafe float GameStateMenuMain_GetSampleVolume(GameStateMenuMain* menu) {
        return SoundManager_GetSampleVolume(GetSoundManager());
    }

    internal static unsafe void GameStateMenuMain_SetSampleVolume(GameStateMenuMain* menu, float volumn) {
        SoundManager_SetSampleVolume(GetSoundManager(), volumn);
    }

    /// <summary>
    /// Stores count at offset 292; gvo reads the same field back.
    /// </summary>
    internal static unsafe void gvn(GameStateMenuMain* menu, int count) {
        *(int*)((int)menu + 292) = count;
    }

    internal static unsafe int gvo(GameStateMenuMain* menu) {
        return *(int*)((int)menu + 292);
    }

    /// <summary>
    /// Stores count at offset 296; gvq reads the same field back.
    /// </summary>
    internal static unsafe void gvp(GameStateMenuMain* menu, int count) {
        *(int*)((int)menu + 296) = count;
    }

    internal static unsafe int gvq(GameStateMenuMain* menu) {
        return *(int*)((int)menu + 296);
    }

    /// <summary>
    /// Bounds-checked indexing into a vector of 28-byte strings, with begin at +12 and end at +16.
    /// For example, _Pos 2 lies 56 bytes past begin.
    /// </summary>
    internal static unsafe std.basic_string* StringVector_At(std.StringVector* list, uint _Pos) {
        if (_Pos >= (uint)((*(int*)((int)list + 16) - *(int*)((int)list + 12)) / 28))
        {
            _invalid_parameter_noinfo();
        }
        return (std.basic_string*)((int)(_Pos * 28) + *(int*)((int)list + 12));
    }

    /// <summary>
    /// Frees the block whose address is stored in the holder's first word.
    /// </summary>
    internal static unsafe void ReleaseViewVectorStorage(std.ViewBasePointerVectorAuxBase* holder) {
        delete(*(int*)holder);
    }

    /// <summary>
    /// Writes the same 4-byte pointer value into _Count consecutive slots and returns the slot just
    /// past them, _Ptr + 4 * _Count. A count of 0 writes nothing and returns _Ptr.
    /// </summary>
    internal static unsafe ViewBase** FillViewPointers(std.ViewBasePointerVector* allocator, ViewBase** _Ptr, uint _Count, ViewBase** _Val)
    {
        uint remaining = _Count;
        ViewBase** dest = _Ptr;
        if (0U < _Count)
        {
            do
            {
                *(int*)dest = *(int*)_Val;
                remaining -= 1U;
                dest = (ViewBase**)((int)dest + 4);
            }
            while (remaining > 0U);
        }
        return (ViewBase**)((int)(_Count * 4U) + (int)_Ptr);
    }

    /// <summary>
    /// count is not used; the whole block at _Ptr is freed in one call.
    /// </summary>
    internal static unsafe void DeallocateViewPointers(std.ViewBasePointerAllocator* allocator, ViewBase** _Ptr, uint count) {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Copies the pointer range [_First, _Last) to _Ptr with memmove_s and returns the end of the
    /// copy. The element count is the byte span shifted right by 2, because each pointer is 4
    /// bytes.
    /// </summary>
    internal static unsafe ViewBase** CopyViewPointers(std.ViewBasePointerVector* allocator, ViewBase** _First, ViewBase** _Last, ViewBase** _Ptr)
    {
        uint count = (uint)(((int)_Last - (int)_First) >> 2);
        int byteCount = (int)count * 4;
        int destEnd = byteCount + (int)_Ptr;
        if (count > 0U)
        {
            memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return (ViewBase**)destEnd;
    }

    /// <summary>
    /// Copies [_First, _Last) so that it ends at _Dest, and returns the new start. memmove_s copes
    /// with overlapping ranges, so this can shift elements toward higher addresses within one
    /// array.
    /// </summary>
    internal static unsafe ViewBase** MoveViewPointersBackward(ViewBase** _First, ViewBase** _Last, ViewBase** _Dest)
    {
        int count = ((int)_Last - (int)_First) >> 2;
        int byteCount = count * 4;
        ViewBase** destStart = (ViewBase**)((int)_Dest - byteCount);
        if (count > 0)
        {
            memmove_s((void*)destStart, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return destStart;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MenuBattleServer_Init(MenuBattleServer* view) {
        return ViewBase_Init((ViewBase*)view);
    }

    internal static unsafe void MenuBattleServer_Release(MenuBattleServer* view) {
        ViewBase_Release((ViewBase*)view);
    }

    /// <summary>
    /// After the base update, replies are received only when a server object is stored at +40.
    /// </summary>
    internal static unsafe void MenuBattleServer_Update(MenuBattleServer* view, float dt) {
        ViewBase_Update((ViewBase*)view, dt);
        uint server;
        if ((server = *(uint*)((int)view + 40)) != 0)
        {
            BattleServerManager_ReceiveReplies(server);
        }
    }

    internal static unsafe void MenuBattleServerRoomName_Release(MenuBattleServerRoomName* view) {
        ViewBase_Release((ViewBase*)view);
    }

    internal static unsafe void MenuBattleServerRoomName_Update(MenuBattleServerRoomName* view, float dt) {
        ViewBase_Update((ViewBase*)view, dt);
    }

    internal static unsafe void MenuBattleServerRoomPassword_Release(MenuBattleServerRoomPassword* view) {
        ViewBase_Release((ViewBase*)view);
    }

    internal static unsafe void MenuBattleServerRoomPassword_Update(MenuBattleServerRoomPassword* view, float dt) {
        ViewBase_Update((ViewBase*)view, dt);
    }

    /// <summary>
    /// The thumbnail at +64 is deleted and its field set to 0, so a second release does not delete
    /// it again. The base release runs after that.
    /// </summary>
    internal static unsafe void MenuChoosePlaygroundByThumbnail_Release(MenuChoosePlaygroundByThumbnail* view) {
        uint thumbnail;
        if ((thumbnail = *(uint*)((int)view + 64)) != 0)
        {
            delete(thumbnail);
            *(int*)((int)view + 64) = 0;
        }
        ViewBase_Release((ViewBase*)view);
    }

    /// <summary>
    /// Half-widths are added to fixed left edges (62, 190, 317) to give the centres.
    /// ThumbnailHalfWidth must be set before these initialisers run.
    /// </summary>
    internal static void InitThumbnail0CenterX() {
        Thumbnail0CenterX = (float)(ThumbnailHalfWidth + 62.0);
    }

    internal static void InitThumbnail0CenterY() {
        Thumbnail0CenterY = (float)(ThumbnailHalfHeight + 114.0);
    }

    internal static void InitThumbnail1CenterX() {
        Thumbnail1CenterX = ThumbnailHalfWidth + 190f;
    }

    /// <summary>
    /// Copies row 0's Y centre, so InitThumbnail0CenterY has to run before this and before
    /// InitThumbnail2CenterY.
    /// </summary>
    internal static void InitThumbnail1CenterY() {
        Thumbnail1CenterY = Thumbnail0CenterY;
    }

    internal static void InitThumbnail2CenterX() {
        Thumbnail2CenterX = ThumbnailHalfWidth + 317f;
    }

    internal static void InitThumbnail2CenterY() {
        Thumbnail2CenterY = Thumbnail0CenterY;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MenuChoosePlaygroundByThumbnail_IsPointInThumbnail(MenuChoosePlaygroundByThumbnail* view, float x, float y, float thumbnailCenterX, float thumbnailCenterY) {
        // The hit test is strict on every edge: a point exactly on a thumbnail's border counts as
        // outside. ThumbnailHalfWidth and ThumbnailHalfHeight act as half-extents around the thumbnail's centre.
        return x > (double)thumbnailCenterX - (double)ThumbnailHalfWidth && x < (double)ThumbnailHalfWidth + (double)thumbnailCenterX && y > (double)thumbnailCenterY - (double)ThumbnailHalfHeight && y < (double)ThumbnailHalfHeight + (double)thumbnailCenterY;
    }

    internal static unsafe void MenuChoosePlaygroundByThumbnail_OnTouchEnded(MenuChoosePlaygroundByThumbnail* view, float x, float y) {
    }

    /// <summary>
    /// Pages thumbnails with Left and Right, and reports on OK whether a selection exists. The
    /// current page is at +112, thumbnails per page at +108 and the total at +100.
    /// </summary>
    internal static unsafe HandleResultType MenuChoosePlaygroundByThumbnail_HandleCommand(MenuChoosePlaygroundByThumbnail* view, ButtonCommand command) {
        if (command == ButtonCommand.ButtonCommand_MenuLeft)
        {
            int page = *(int*)((int)view + 112);
            if (page > 0)
            {
                *(int*)((int)view + 112) = page - 1;
                MenuChoosePlaygroundByThumbnail_UpdatePageCount(view);
            }
            // The selection is reset even when the page did not change.
            MenuChoosePlaygroundByThumbnail_ResetSelection(view, false);
            return HandleResultType.Handled;
        }
        if (command == ButtonCommand.ButtonCommand_MenuRight)
        {
            int nextPage = *(int*)((int)view + 112) + 1;
            // Moves on only while the new page's first item exists. With 3 per page and 7 in
            // total, pages 1 (3 < 7) and 2 (6 < 7) are reachable and page 3 is not (9 < 7 is
            // false).
            if (*(int*)((int)view + 108) * nextPage < *(int*)((int)view + 100))
            {
                *(int*)((int)view + 112) = nextPage;
                MenuChoosePlaygroundByThumbnail_UpdatePageCount(view);
            }
            MenuChoosePlaygroundByThumbnail_ResetSelection(view, false);
            return HandleResultType.Handled;
        }
        if (command == ButtonCommand.ButtonCommand_MenuOK)
        {
            int result = 0;
            // With a selection at +116 the result is ~0, which is -1; without one it is 0.
            if (*(int*)((int)view + 116) != -1)
            {
                result = ~result;
            }
            return (HandleResultType)result;
        }
        return HandleResultType.NotHandled;
    }

    /// <summary>
    /// Uses the same mask table as RebuildPlaygroundList but never adds bit 512 for levels 1 to 6,
    /// and game type 12 shares 516 with type 10. Unlisted types leave the mask at 0. The names go
    /// into the vector at +76.
    /// </summary>
    internal static unsafe void MenuChoosePlaygroundByThumbnail_LoadPlaygrounds(MenuChoosePlaygroundByThumbnail* view, GameType gameType) {
        int playgroundMask = 0;
        switch ((int)gameType)
        {
            case 0:
            {
                playgroundMask = 1023;
                break;
            }
            case 1:
            {
                playgroundMask = 8;
                break;
            }
            case 2:
            {
                playgroundMask = 16;
                break;
            }
            case 3:
            {
                playgroundMask = 32;
                break;
            }
            case 4:
            {
                playgroundMask = 64;
                break;
            }
            case 5:
            {
                playgroundMask = 128;
                break;
            }
            case 6:
            {
                playgroundMask = 256;
                break;
            }
            case 7:
            {
                playgroundMask = 514;
                break;
            }
            case 8:
            {
                playgroundMask = 513;
                break;
            }
            case 9:
            {
                playgroundMask = 514;
                break;
            }
            case 10:
            case 12:
            {
                playgroundMask = 516;
                break;
            }
        }
        FillPlaygroundNames((std.StringVector*)((int)view + 76), playgroundMask);
    }

    /// <summary>
    /// Ending a touch clears the int at +20. The flags at +36 and +37 and the value at +40 are
    /// reset only when the flag at +36 was set.
    /// </summary>
    internal static unsafe void MenuClient_OnTouchEnded(MenuClient* view, float x, float y) {
        *(int*)((int)view + 20) = 0;
        if (*(sbyte*)((int)view + 36) != 0)
        {
            *(sbyte*)((int)view + 36) = 0;
            *(sbyte*)((int)view + 37) = 0;
            *(int*)((int)view + 40) = 0;
        }
    }

    /// <summary>
    /// These constants override the zero defaults of MenuScrollView.
    /// </summary>
    internal static unsafe int MenuCreditView_GetLineCount(MenuCreditView* view) {
        return 39;
    }

    internal static unsafe int MenuCreditView_GetLineHeight(MenuCreditView* view) {
        return 28;
    }

    internal static unsafe float MenuCreditView_GetTextX(MenuCreditView* view) {
        return 240f;
    }

    internal static unsafe float MenuCreditView_GetEndOffset(MenuCreditView* view) {
        return -830f;
    }

    internal static unsafe void MenuCreditView_Release(MenuCreditView* view) {
        ViewBase_Release((ViewBase*)view);
    }

    internal static unsafe void MenuCreditView_RenderExtra(MenuCreditView* view, JRenderer* renderer) {
    }

    /// <summary>
    /// Line height (28, stored as 28.0f) and end offset (-830.0f) are written into the scroll
    /// fields at +40 and +44 before the shared scroll update, which reads those fields.
    /// </summary>
    internal static unsafe void MenuCreditView_Update(MenuCreditView* view, float dt) {
        *(float*)((int)view + 40) = MenuCreditView_GetLineHeight(view);
        *(float*)((int)view + 44) = MenuCreditView_GetEndOffset(view);
        MenuScrollView_Update((MenuScrollView*)view, dt);
    }

    /// <summary>
    /// The base Init result is discarded, so this reports success whatever the base returns.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MenuFileName_Init(MenuFileName* view) {
        ViewBase_Init((ViewBase*)view);
        return true;
    }

    internal static unsafe void MenuFileName_Release(MenuFileName* view) {
        ViewBase_Release((ViewBase*)view);
    }

    internal static unsafe void MenuFileName_Update(MenuFileName* view, float dt) {
        ViewBase_Update((ViewBase*)view, dt);
    }

    internal static unsafe void MenuHelpView_Release(MenuHelpView* view) {
        ViewBase_Release((ViewBase*)view);
    }

    internal static unsafe void MenuHelpView_Update(MenuHelpView* view, float dt) {
        ViewBase_Update((ViewBase*)view, dt);
    }

    internal static unsafe void MenuHelpView_OnTouchEnded(MenuHelpView* view, float x, float y) {
    }

    /// <summary>
    /// Help pages run from 0 to 17, 18 in all. Left and Right still report Handled at either end,
    /// and the page quad is updated only when the page actually changes.
    /// </summary>
    internal static unsafe HandleResultType MenuHelpView_HandleCommand(MenuHelpView* view, ButtonCommand command) {
        if (command == ButtonCommand.ButtonCommand_MenuLeft)
        {
            int page = *(int*)((int)view + 36);
            if (page > 0)
            {
                *(int*)((int)view + 36) = page - 1;
                MenuHelpView_UpdatePageQuad(view);
            }
            return HandleResultType.Handled;
        }
        if (command == ButtonCommand.ButtonCommand_MenuRight)
        {
            int page = *(int*)((int)view + 36);
            if (page < 17)
            {
                *(int*)((int)view + 36) = page + 1;
                MenuHelpView_UpdatePageQuad(view);
            }
            return HandleResultType.Handled;
        }
        return HandleResultType.NotHandled;
    }

    /// <summary>
    /// The renderer flag at offset 4 is changed only when it differs, and each change also sets the
    /// cached int at offset 0 to -1. The flag is 0 for the background quad at +40 and is back at 1
    /// when the method returns.
    /// </summary>
    internal static unsafe void MenuMoreGames_Render(MenuMoreGames* view) {
        JRenderer* jrendererInstance = GetRenderer();
        if (*(sbyte*)((int)jrendererInstance + 4) != 0)
        {
            *(int*)jrendererInstance = -1;
            *(sbyte*)((int)jrendererInstance + 4) = 0;
        }
        if (*(int*)((int)view + 40) != 0)
        {
            JRenderer* jrendererInstance2 = GetRenderer();
            if (*(sbyte*)((int)jrendererInstance2 + 4) != 0)
            {
                *(int*)jrendererInstance2 = -1;
                *(sbyte*)((int)jrendererInstance2 + 4) = 0;
            }
            JRenderer_RenderQuad(jrendererInstance2, *(int*)((int)view + 40), 0.0f, 0.0f, 0f, 1f, 1f);
            if (*(sbyte*)((int)jrendererInstance2 + 4) != 1)
            {
                *(int*)jrendererInstance2 = -1;
                *(sbyte*)((int)jrendererInstance2 + 4) = 1;
            }
        }
        // While the mode at +48 is positive, the view draws a dimming overlay and the quad at +44
        // instead of its normal items. The fill colour is RGBA (7, 22, 37, 190) out of 255. The
        // quad is placed 13 and 18 pixels left of and above the screen centre. The queued drawing
        // is flushed before and after the fill so that the colour changes fall around it.
        if (*(int*)((int)view + 48) > 0)
        {
            JRenderer_Flush(jrendererInstance);
            glColor4f(7f / 255f, 22f / 255f, 37f / 255f, 190f / 255f);
            JRenderer_FillRect(jrendererInstance, 0, 0, (int)ScreenWidth, (int)ScreenHeight);
            JRenderer_Flush(jrendererInstance);
            glColor4f(1f, 1f, 1f, 1f);
            JRenderer_RenderQuad(jrendererInstance, *(int*)((int)view + 44), (float)(ScreenWidth * 0.5 - 13.0), (float)(ScreenHeight * 0.5 - 18.0), 0f, 1f, 1f);
        }
        else
        {
            ViewBase_Render((ViewBase*)view);
        }
        if (*(sbyte*)((int)jrendererInstance + 4) != 1)
        {
            *(int*)jrendererInstance = -1;
            *(sbyte*)((int)jrendererInstance + 4) = 1;
        }
    }

    internal static unsafe void MenuMoreGames_OnTouchEnded(MenuMoreGames* view, float x, float y) {
    }

    /// <summary>
    /// Two "More" commands store which of two targets is active at +36 (0 or 1) and switch the view
    /// into mode 2 at +48, the overlay branch of Render. The two "Get Now" commands call one of two
    /// functions according to that stored choice.
    /// </summary>
    internal static unsafe HandleResultType MenuMoreGames_HandleCommand(MenuMoreGames* view, ButtonCommand command) {
        if (command == ButtonCommand.ButtonCommand_MoreGamesFullMore)
        {
            *(int*)((int)view + 36) = 0;
            *(int*)((int)view + 48) = 2;
            return HandleResultType.Handled;
        }
        if (command == ButtonCommand.ButtonCommand_MoreGamesLiteMore)
        {
            *(int*)((int)view + 36) = 1;
            *(int*)((int)view + 48) = 2;
            return HandleResultType.Handled;
        }
        if (command == ButtonCommand.ButtonCommand_MoreGamesFullGetNow)
        {
            if (*(int*)((int)view + 36) == 0)
            {
                GetFullVersionChocChocPop();
            }
            else
            {
                GetFullVersioniFighter();
            }
            return HandleResultType.Handled;
        }
        if (command == ButtonCommand.ButtonCommand_MoreGamesLiteGetNow)
        {
            if (*(int*)((int)view + 36) == 0)
            {
                GetLiteVersionChocChocPop();
            }
            else
            {
                GetLiteVersioniFighter();
            }
            return HandleResultType.Handled;
        }
        return HandleResultType.NotHandled;
    }

    internal static unsafe void MenuOption_Update(MenuOption* view, float dt) {
        ViewBase_Update((ViewBase*)view, dt);
    }

    /// <summary>
    /// Draws a slider whose visible width is value scaled from 0 to 100. The quad at +36 is
    /// narrowed to that width, drawn, then restored to its full texture rectangle so later draws of
    /// the quad are not cropped. For example, value 25 with a quad 200 wide draws a 50-wide strip.
    /// </summary>
    internal static unsafe void MenuOption_RenderSlider(MenuOption* view, JRenderer* renderer, float x, float y, float value) {
        int quad = *(int*)((int)view + 36);
        float quadX = *(float*)(quad + 36);
        float quadY = *(float*)(quad + 40);
        float quadWidth = *(float*)(quad + 44);
        float quadHeight = *(float*)(quad + 48);
        JQuad_SetTextureRect(quad, quadX, quadY, (float)((value - 0.0) / (100.0 - 0.0)) * quadWidth, quadHeight);
        JRenderer_RenderQuad(renderer, *(int*)((int)view + 36), x, y, 0f, 1f, 1f);
        JQuad_SetTextureRect(*(int*)((int)view + 36), quadX, quadY, quadWidth, quadHeight);
    }

    internal static unsafe void MenuPlayerName_Release(MenuPlayerName* view) {
        ViewBase_Release((ViewBase*)view);
    }

    internal static unsafe void MenuPlayerName_Update(MenuPlayerName* view, float dt) {
        ViewBase_Update((ViewBase*)view, dt);
    }

    /// <summary>
    /// The base render runs first, so the player name at +36 is drawn over it at the fixed point
    /// (239, 53).
    /// </summary>
    internal static unsafe void MenuPlayerName_Render(MenuPlayerName* view) {
        ViewBase_Render((ViewBase*)view);
        JTTFont_DrawString(TrueTypeFont, 239f, 53f, 2, StringCStr((std.basic_string*)((int)view + 36)));
    }

    internal static unsafe void MenuScrollView_Release(MenuScrollView* view) {
        ViewBase_Release((ViewBase*)view);
    }

    /// <summary>
    /// Default scroll content is empty: zero lines, zero height, no text position and a null line.
    /// MenuCreditView replaces these with its own constants.
    /// </summary>
    internal static unsafe int MenuScrollView_GetLineCount(MenuScrollView* view) {
        return 0;
    }

    internal static unsafe int MenuScrollView_GetLineHeight(MenuScrollView* view) {
        return 0;
    }

    internal static unsafe float MenuScrollView_GetTextX(MenuScrollView* view) {
        return 0f;
    }

    internal static unsafe float MenuScrollView_GetEndOffset(MenuScrollView* view) {
        return 0f;
    }

    internal static unsafe sbyte* MenuScrollView_GetLine(MenuScrollView* view, int index) {
        return null;
    }

    internal static unsafe void MenuWIFIClient_Update(MenuWIFIClient* view, float dt) {
        ViewBase_Update((ViewBase*)view, dt);
    }

    /// <summary>
    /// This view handles no command.
    /// </summary>
    internal static unsafe HandleResultType MenuWIFIClient_HandleCommand(MenuWIFIClient* view, sbyte* command) {
        return HandleResultType.NotHandled;
    }

    internal static unsafe void MenuWinView_Release(MenuWinView* view) {
        ViewBase_Release((ViewBase*)view);
    }

    internal static unsafe void MenuWinView_Update(MenuWinView* view, float dt) {
        ViewBase_Update((ViewBase*)view, dt);
    }

    /// <summary>
    /// The texture at +40, when present, is drawn at the origin after the base render, so it sits
    /// on top.
    /// </summary>
    internal static unsafe void MenuWinView_Render(MenuWinView* view) {
        ViewBase_Render((ViewBase*)view);
        JRenderer* jrendererInstance = GetRenderer();
        uint texture;
        if ((texture = *(uint*)((int)view + 40)) != 0)
        {
            JRenderer_RenderTexture(jrendererInstance, texture, 0.0f, 0.0f);
        }
    }

    internal static unsafe void MenuWinView_OnTouchEnded(MenuWinView* view, float x, float y) {
    }

    /// <summary>
    /// The tree keeps its head node pointer at +24. The end iterator pairs the tree's first word
    /// (checked by Equals as the iterator's container) with that head node.
    /// </summary>
    internal static unsafe std.StringStringMap.iterator* StringStringMap_End(std.StringStringMap* tree, std.StringStringMap.iterator* _Right) {
        *(int*)((int)_Right + 4) = *(int*)((int)tree + 24);
        *(int*)_Right = *(int*)tree;
        return _Right;
    }

    internal static unsafe void StringStringMap_DeleteAux(std.StringStringMapAuxBase* holder) {
        delete(*(int*)holder);
    }

    /// <summary>
    /// Node layout used by these accessors: left at 0, parent at 4, right at 8, and the key string
    /// at 12. After a 28-byte key and a 28-byte value comes 12 + 56 = 68, the colour byte, with the
    /// nil flag at 69.
    /// </summary>
    internal static unsafe std.basic_string* StringStringMap_Key(std.StringStringMapNodeBase._Node* _Pnode) {
        return (std.basic_string*)((int)_Pnode + 12);
    }

    /// <summary>
    /// The head node's right slot holds the rightmost node and its parent slot holds the root, so
    /// both accessors read through the head pointer at +24.
    /// </summary>
    internal static unsafe std.StringStringMapNodeBase._Node** StringStringMap_Rightmost(std.StringStringMap* tree) {
        return (std.StringStringMapNodeBase._Node**)(*(int*)((int)tree + 24) + 8);
    }

    internal static unsafe std.StringStringMapNodeBase._Node** StringStringMap_Root(std.StringStringMap* tree) {
        return (std.StringStringMapNodeBase._Node**)(*(int*)((int)tree + 24) + 4);
    }

    /// <summary>
    /// Both iterators must refer to the same non-null container, otherwise the CRT
    /// invalid-parameter handler is called. Equality then depends only on the node pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringStringMapIterator_Equals(std.StringStringMap.const_iterator* iter, std.StringStringMap.const_iterator* _Right) {
        uint container = (uint)*(int*)iter;
        bool isValid;
        if (container == 0)
        {
            isValid = false;
        }
        else
        {
            isValid = true;
        }
        if (!isValid || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)iter + 4) == *(int*)((int)_Right + 4);
    }

    internal static unsafe std.StringStringMapNodeBase._Node* StringStringMapIterator_Node(std.StringStringMap.const_iterator* iter) {
        return (std.StringStringMapNodeBase._Node*)*(int*)((int)iter + 4);
    }

    internal static unsafe sbyte* StringStringMap_IsNil(std.StringStringMapNodeBase._Node* _Pnode) {
        return (sbyte*)((int)_Pnode + 69);
    }

    internal static unsafe std.StringStringMapNodeBase._Node** StringStringMap_Left(std.StringStringMapNodeBase._Node* _Pnode) {
        return (std.StringStringMapNodeBase._Node**)_Pnode;
    }

    internal static unsafe std.StringStringMapNodeBase._Node** StringStringMap_Parent(std.StringStringMapNodeBase._Node* _Pnode) {
        return (std.StringStringMapNodeBase._Node**)((int)_Pnode + 4);
    }

    internal static unsafe std.StringStringMapNodeBase._Node** StringStringMap_Right(std.StringStringMapNodeBase._Node* _Pnode) {
        return (std.StringStringMapNodeBase._Node**)((int)_Pnode + 8);
    }

    /// <summary>
    /// The key is the first member of the stored pair, so the pair's address is also the key's
    /// address.
    /// </summary>
    internal static unsafe std.basic_string* StringStringMap_KeyOfValue(std.StringStringPair* _Val) {
        return (std.basic_string*)_Val;
    }

    internal static unsafe void StringStringMap_Deallocate(std.StringStringMapNodeAllocator* allocator, std.StringStringMapNodeBase._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Advances through StringStringMapIterator_Inc and returns the same iterator so that calls can
    /// be chained.
    /// </summary>
    internal static unsafe std.StringStringMap.const_iterator* StringStringMapIterator_PreIncrement(std.StringStringMap.const_iterator* iter) {
        StringStringMapIterator_Inc(iter);
        return iter;
    }

    internal static unsafe std.StringStringMap.const_iterator* StringStringMapIterator_PreDecrement(std.StringStringMap.const_iterator* iter) {
        StringStringMapIterator_Dec(iter);
        return iter;
    }

    internal static unsafe sbyte* StringStringMap_Color(std.StringStringMapNodeBase._Node* _Pnode) {
        return (sbyte*)((int)_Pnode + 68);
    }

    /// <summary>
    /// Refreshes value-bound items only when the count at +32 is positive and the value table's
    /// field at +8 is zero. The item array at +8 may be null. It is walked in 28-byte steps until
    /// an item whose type word is -1. Each type-3 item gets the value that the table holds for the
    /// id at +4, stored at +8.
    /// </summary>
    internal static unsafe void ViewBase_Update(ViewBase* view, float dt) {
        if (*(int*)((int)view + 32) > 0 && *(int*)((int)GetValueTable() + 8) == 0)
        {
            ViewItem* item;
            uint items;
            if ((items = *(uint*)((int)view + 8)) != 0)
            {
                item = (ViewItem*)items;
                if (*(int*)item != -1)
                {
                    do
                    {
                        if (*(int*)item == 3)
                        {
                            *(int*)((int)item + 8) = ValueTable_GetValue(GetValueTable(), *(int*)((int)item + 4), 0);
                        }
                        item = (ViewItem*)((int)item + 28);
                    }
                    while (*(int*)item != -1);
                }
            }
        }
    }

    /// <summary>
    /// Default handlers ignore touches and acceleration; views that need them supply their own.
    /// </summary>
    internal static unsafe void ViewBase_OnTouchEnded(ViewBase* view, float x, float y) {
    }

    internal static unsafe void ViewBase_OnAcceleration(ViewBase* view, float x, float y, float z) {
    }
}
