/*
 * Checks a character's current animation, swaps a run or carry-run animation for the variant that
 * matches the movement vector, and supplies raw-offset helpers for the native trees, vectors,
 * lists, resource manager, players and XML nodes used elsewhere. Every animation check reads an
 * index from a render state, scales it by 28 into AnimationRecords and tests the first int of that
 * record. CharacterRenderer_OverrideCharacterAnimType combines those checks with
 * CharacterRenderer_GetDirectionFrame and passes the chosen type to
 * CharacterRenderer_SetAnimation. Tree nodes keep left, parent and right links at offsets 0, 4 and
 * 8, a color byte at 20 and a nil byte at 21, and the vectors keep begin and end pointers at 12
 * and 16. The Player helpers that scan characters walk 4-byte slots from offset 40, with the count
 * at offset 104. ResourceManager_GetQuad and ResourceManager_GetQuadWithRect share one lazily
 * created manager in ResourceManagerInstance.
 */
using System;

internal partial class Module1
{
    #region CharacterRenderer run, carry run, evade and revive animation checks(CharacterRenderState*)

    /// <summary>
    /// True only for the nine Run variants, which are the eight directions plus RunD2. CharacterRenderer_IsCarryRunAnimation, CharacterRenderer_IsEvadeAnimation and
    /// CharacterRenderer_IsReviveAnimation use the same lookup for the CarryRun, Evade and Revive families.
    /// </summary>
    internal static unsafe bool CharacterRenderer_IsRunAnimation(CharacterRenderer* renderer, CharacterRenderState* renderState)
    {
        // The state stores an index at offset 8. It is scaled by a 28-byte record stride into the
        // table at AnimationRecords, and the record's first int is the animation type.
        var animType = (CharacterAnimType)(*(int*)(*(int*)((int)renderState + 8) * 28 + (int)AnimationRecords));
        // Any type outside the nine Run values falls out of the switch and returns false, and so
        // does a value that no enum member names. For example, a stored index of 3 reads the int
        // at AnimationRecords + 84 (3 × 28).
        switch (animType)
        {
            case CharacterAnimType.CharacterAnimType_RunD:
            case CharacterAnimType.CharacterAnimType_RunDR:
            case CharacterAnimType.CharacterAnimType_RunR:
            case CharacterAnimType.CharacterAnimType_RunUR:
            case CharacterAnimType.CharacterAnimType_RunU:
            case CharacterAnimType.CharacterAnimType_RunUL:
            case CharacterAnimType.CharacterAnimType_RunL:
            case CharacterAnimType.CharacterAnimType_RunDL:
            case CharacterAnimType.CharacterAnimType_RunD2:
                return true;
        }
        return false;
    }

    /// <summary>
    /// Reads the type with the same 28-byte record lookup and returns true only for the nine
    /// CarryRun values. CharacterRenderer_OverrideCharacterAnimType calls it only in the branch
    /// where the Run check has already failed.
    /// </summary>
    internal static unsafe bool CharacterRenderer_IsCarryRunAnimation(CharacterRenderer* renderer, CharacterRenderState* renderState)
    {
        var animType = (CharacterAnimType)(*(int*)(*(int*)((int)renderState + 8) * 28 + (int)AnimationRecords));
        switch (animType)
        {
            case CharacterAnimType.CharacterAnimType_CarryRunD:
            case CharacterAnimType.CharacterAnimType_CarryRunDR:
            case CharacterAnimType.CharacterAnimType_CarryRunR:
            case CharacterAnimType.CharacterAnimType_CarryRunUR:
            case CharacterAnimType.CharacterAnimType_CarryRunU:
            case CharacterAnimType.CharacterAnimType_CarryRunUL:
            case CharacterAnimType.CharacterAnimType_CarryRunL:
            case CharacterAnimType.CharacterAnimType_CarryRunDL:
            case CharacterAnimType.CharacterAnimType_CarryRunD2:
                return true;
        }
        return false;
    }

    /// <summary>
    /// Same record lookup. It returns true only for the eight Evade directions plus EvadeD2, and
    /// false for every other type.
    /// </summary>
    internal static unsafe bool CharacterRenderer_IsEvadeAnimation(CharacterRenderer* renderer, CharacterRenderState* renderState)
    {
        var animType = (CharacterAnimType)(*(int*)(*(int*)((int)renderState + 8) * 28 + (int)AnimationRecords));
        switch (animType)
        {
            case CharacterAnimType.CharacterAnimType_EvadeD:
            case CharacterAnimType.CharacterAnimType_EvadeDR:
            case CharacterAnimType.CharacterAnimType_EvadeR:
            case CharacterAnimType.CharacterAnimType_EvadeUR:
            case CharacterAnimType.CharacterAnimType_EvadeU:
            case CharacterAnimType.CharacterAnimType_EvadeUL:
            case CharacterAnimType.CharacterAnimType_EvadeL:
            case CharacterAnimType.CharacterAnimType_EvadeDL:
            case CharacterAnimType.CharacterAnimType_EvadeD2:
                return true;
        }
        return false;
    }

    /// <summary>
    /// Same record lookup. It returns true only for the eight Revive directions plus ReviveD2, and
    /// false for every other type.
    /// </summary>
    internal static unsafe bool CharacterRenderer_IsReviveAnimation(CharacterRenderer* renderer, CharacterRenderState* renderState)
    {
        var animType = (CharacterAnimType)(*(int*)(*(int*)((int)renderState + 8) * 28 + (int)AnimationRecords));
        switch (animType)
        {
            case CharacterAnimType.CharacterAnimType_ReviveD:
            case CharacterAnimType.CharacterAnimType_ReviveDR:
            case CharacterAnimType.CharacterAnimType_ReviveR:
            case CharacterAnimType.CharacterAnimType_ReviveUR:
            case CharacterAnimType.CharacterAnimType_ReviveU:
            case CharacterAnimType.CharacterAnimType_ReviveUL:
            case CharacterAnimType.CharacterAnimType_ReviveL:
            case CharacterAnimType.CharacterAnimType_ReviveDL:
            case CharacterAnimType.CharacterAnimType_ReviveD2:
                return true;
        }
        return false;
    }
    #endregion

    #region CharacterRenderer::IsCastingAnimation(Character*)

    internal static unsafe bool CharacterRenderer_IsCastingAnimation(CharacterRenderer* renderer, Character* character)
    {
        // Same 28-byte record lookup as CharacterRenderer_IsRunAnimation, but the render state comes from CharacterRenderer_GetRenderState for this
        // character.
        var animType = (CharacterAnimType)(*(int*)(*(int*)((int)CharacterRenderer_GetRenderState(renderer, character) + 8) * 28 + (int)AnimationRecords));
        // Only TechD, TechDR and TechR count here. Every other record type, including the other
        // run, evade and revive families, returns false.
        switch (animType)
        {
            case CharacterAnimType.CharacterAnimType_TechD:
            case CharacterAnimType.CharacterAnimType_TechDR:
            case CharacterAnimType.CharacterAnimType_TechR:
                return true;
        }
        return false;
    }
    #endregion

    #region CharacterRenderer::IsJobActionAnimation(Character*)

    internal static unsafe bool CharacterRenderer_IsJobActionAnimation(CharacterRenderer* renderer, Character* character)
    {
        var animType = (CharacterAnimType)(*(int*)(*(int*)((int)CharacterRenderer_GetRenderState(renderer, character) + 8) * 28 + (int)AnimationRecords));
        // Accepts four integer ranges of the type: 0–16, 18–47, 77–90 and 92–105. In the unsigned
        // tests a negative difference wraps to a large number, so (uint)(t - 77) <= 13 holds only
        // for 77 through 90. For example, 17, 48, 76, 91 and 106 all give false, while 16, 47, 90
        // and 105 give true.
        var result =
            ((int)animType > 17 && (int)animType < 48 || (uint)((int)animType - 77) <= 13u ||
             (int)animType > -1 && (int)animType < 17 || (uint)((int)animType - 92) <= 13u);
        return result;
    }
    #endregion

    #region CharacterRenderer::OverrideCharacterAnimType(Character*,CharacterRenderState*)

    /// <summary>
    /// Replaces a run or carry-run animation with the directional variant that matches the
    /// character's current movement vector. The false passed to CharacterRenderer_SetAnimation is the same for every case.
    /// </summary>
    internal static unsafe void CharacterRenderer_OverrideCharacterAnimType(CharacterRenderer* renderer, Character* character, CharacterRenderState* renderState)
    {
        var animType = (CharacterAnimType)(*(int*)(*(int*)((int)renderState + 8) * 28 + (int)AnimationRecords));

        // Sit and Pipe return before either family check, so their state is never handed to
        // CharacterRenderer_SetAnimation.
        switch (animType)
        {
            case CharacterAnimType.CharacterAnimType_Sit:
            case CharacterAnimType.CharacterAnimType_Pipe:
                return;
        }

        // Run is tested first and carry-run only in the else branch. When neither matches, the
        // method returns without a call to CharacterRenderer_SetAnimation, so Evade, Revive, Tech
        // and every other type keep their current animation.
        if (CharacterRenderer_IsRunAnimation(renderer, renderState))
        {
            // The nine cases cover every index CharacterRenderer_GetDirectionFrame can return for framesCount 9. Index 0 maps to
            // RunD2 and index 8 maps to RunD, so the order runs opposite to the enum list checked
            // in CharacterRenderer_IsRunAnimation.
            switch (CharacterRenderer_GetDirectionFrame(renderer, character, 9))
            {
                // Worked cases with framesCount 9. A vector of (1, 0) or (-1, 0) gives angle 0,
                // frame 4 and RunU. A vector of (0, -1) gives frame 0 and RunD2. A vector of (0,
                // 1) gives 9, which is clamped to 8 and gives RunD.
                case 0:
                    CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_RunD2, false);
                    return;
                case 1:
                    CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_RunDL, false);
                    return;
                case 2:
                    CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_RunL, false);
                    return;
                case 3:
                    CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_RunUL, false);
                    return;
                case 4:
                    CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_RunU, false);
                    return;
                case 5:
                    CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_RunUR, false);
                    return;
                case 6:
                    CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_RunR, false);
                    return;
                case 7:
                    CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_RunDR, false);
                    return;
                case 8:
                    CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_RunD, false);
                    return;
            }
        }
        else
        {
            if (CharacterRenderer_IsCarryRunAnimation(renderer, renderState))
            {
                // Same nine-frame call and index order as the run branch: index 0 gives CarryRunD2
                // and index 8 gives CarryRunD. A clamped index always lands on one of the nine
                // cases.
                switch (CharacterRenderer_GetDirectionFrame(renderer, character, 9))
                {
                    case 0:
                        CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunD2, false);
                        return;
                    case 1:
                        CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunDL, false);
                        return;
                    case 2:
                        CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunL, false);
                        return;
                    case 3:
                        CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunUL, false);
                        return;
                    case 4:
                        CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunU, false);
                        return;
                    case 5:
                        CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunUR, false);
                        return;
                    case 6:
                        CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunR, false);
                        return;
                    case 7:
                        CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunDR, false);
                        return;
                    case 8:
                        CharacterRenderer_SetAnimation(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunD, false);
                        return;
                }

            }
        }
    }
    #endregion

    #region Helper method: direction frame index from the character's movement vector

    /// <summary>
    /// Maps the character's movement vector to a frame index from its vertical angle alone. The
    /// sign of X is dropped, so leftward and rightward movement with the same slope give the same
    /// index.
    /// </summary>
    internal static unsafe int CharacterRenderer_GetDirectionFrame(CharacterRenderer* renderer, Character* character, int framesCount)
    {
        float directionX = *(float*)((int)character + 136);
        float directionY = *(float*)((int)character + 140);
        // The absolute X keeps atan2 in the right half-plane. The angle therefore lies between
        // -π/2 and π/2, and only the Y sign and the slope decide the frame.
        var absDirectionX = (float)Math.Abs(directionX);
        var angle = (float)Math.Atan2(directionY, absDirectionX);
        // Dividing by the constant close to π/2 gives -1..1, and the ×0.5 + 0.5 step shifts that
        // to 0..1. Multiplying by framesCount spreads it over the frames before the cast
        // truncates. With framesCount 9: angle 0 gives 0.5 × 9 = 4.5, truncated to 4, and angle
        // π/4 gives 0.75 × 9 = 6.75, truncated to 6.
        var frame = (int)((float)(angle / 1.570796251296997 * 0.5 + 0.5) * (double)(float)framesCount);
        // The clamp handles the top end: an angle of exactly π/2 yields framesCount itself and is
        // pulled back to framesCount - 1. A zero vector makes atan2 return 0, which lands on the
        // middle frame. With framesCount 0 the second branch sets the result to -1.
        if (frame < 0)
            frame = 0;
        else if (frame >= framesCount)
            frame = framesCount - 1;
        return frame;
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,std::allocator<std::pair<unsigned int const,Character *> >,0> >::const_iterator::const_iterator(
    //     std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,std::allocator<std::pair<unsigned int const,Character *> >,0> const*,bool>)

    internal static unsafe std.CharacterMap.iterator* CharacterMapIterator_Construct(std.CharacterMap* tree, std.CharacterMap.iterator* result)
    {
        *(int*)((int)result + 4) = *(int*)((int)tree + 24);
        *(int*)result = *(int*)tree;
        // The caller's result is filled with the tree's first word as its container word and with
        // the head node pointer from offset 24 as its node. That is the same head node
        // CharacterMap_Root reads, and the same result pointer is returned.
        return result;
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,std::allocator<std::pair<unsigned int const,Character *> >,0> >::const_iterator::operator==(
    //     std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,std::allocator<std::pair<unsigned int const,Character *> >,0> const*,bool> const&)

    internal static unsafe bool CharacterMapIterator_Equals(std.CharacterMap.const_iterator* iterator, std.CharacterMap.const_iterator* _Right)
    {
        uint container = *(uint*)iterator;
        // Both iterators must carry the same nonzero container word. Otherwise
        // _invalid_parameter_noinfo is called before the node pointers are compared.
        if (container == 0u || container != *(uint*)_Right)
            _invalid_parameter_noinfo();
        // Equality depends only on the node words at offset 4, so two iterators built by
        // CharacterMapIterator_Construct on the same tree compare equal.
        return *(int*)((int)iterator + 4) == *(int*)((int)_Right + 4);
    }
    #endregion

    #region Helper method std::allocator<std::pair<unsigned int const,Character *> >::deallocate(
    // std::pair<unsigned int const,Character *>*,unsigned int)

    internal static unsafe void CharacterMap_DeallocatePair(std.CharacterMapAuxBase* storage)
    {
        // Frees the block whose address is stored in the first word of storage, not the storage
        // object itself.
        delete(*(int*)storage);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //  std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node::_Myval(
    //      std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //          std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node*)

    internal static unsafe Character** CharacterMapNode_Value(std.CharacterMapNodeBase._Node* _Pnode)
    {
        // The three node links fill offsets 0 to 11, so the stored value starts at 12. The color
        // and nil bytes follow at 20 and 21.
        return (Character**)((int)_Pnode + 12);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //     std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Erase(
    //          std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //             std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node*)

    internal static unsafe void CharacterMap_Erase(std.CharacterMap* tree, std.CharacterMapNodeBase._Node* _Rootnode)
    {
        var node = _Rootnode;

        // A nonzero nil byte at offset 21 ends the walk at once, so erasing starting from a nil
        // node frees nothing.
        if (*(byte*)((int)_Rootnode + 21) == 0)
        {
            do
            {
                // Right subtrees are freed by recursion while the loop walks down the left links.
                // Recursion depth therefore grows with right links taken, not with every node.
                CharacterMap_Erase(tree, (std.CharacterMapNodeBase._Node*)*(int*)((int)node + 8));
                // The left link must be read before the delete below frees this node. Read
                // afterwards, it would come from released memory.
                node = (std.CharacterMapNodeBase._Node*)*(int*)node;
                delete(_Rootnode);
                // The loop stops at the first nil left link, and that nil node is not passed to
                // delete here.
                _Rootnode = node;
            }
            while (*(byte*)((int)node + 21) == 0);
        }
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //     std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Root(
    //          std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //             std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node**) const

    internal static unsafe std.CharacterMapNodeBase._Node** CharacterMap_Root(std.CharacterMap* tree)
    {
        // The head node pointer sits at offset 24 of the tree, and the root is the head's parent
        // link at offset 4.
        return (std.CharacterMapNodeBase._Node**)(*(int*)((int)tree + 24) + 4);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //      std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Myheadptr(
    //             std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //                 std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node**) const

    internal static unsafe std.CharacterMapNodeBase._Node** CharacterMap_RootSlot(std.CharacterMap* tree)
    {
        // Returns the address of the head node's parent slot at offset 4, the root slot that CharacterMap_Root
        // also returns.
        return (std.CharacterMapNodeBase._Node**)(*(int*)((int)tree + 24) + 4);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //      std::allocator<std::pair<unsigned int const,Character *> >,0> >::const_iterator::operator++(void)

    internal static unsafe std.CharacterMap.const_iterator* CharacterMapIterator_PreIncrement(std.CharacterMap.const_iterator* iterator)
    {
        // CharacterMapIterator_Inc moves the iterator in place, and the same pointer is returned
        // so the call can be chained.
        CharacterMapIterator_Inc(iterator);
        return iterator;
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //      std::allocator<std::pair<unsigned int const,Character *> >,0> >::const_iterator::_Mycont(void)

    internal static unsafe std.CharacterMapNodeBase._Node* CharacterMapIterator_Node(std.CharacterMap.const_iterator* iterator)
    {
        // Returns the node word at offset 4, the one CharacterMapIterator_Equals compares. The
        // container word at offset 0 is not read.
        return (std.CharacterMapNodeBase._Node*)*(int*)((int)iterator + 4);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //     std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node::_Isnil(void)

    internal static unsafe sbyte* CharacterMapNode_IsNil(std.CharacterMapNodeBase._Node* _Pnode)
    {
        // Returns the address of the nil byte rather than its value. The loops in
        // CharacterMap_Erase stop wherever this byte is nonzero.
        return (sbyte*)((int)_Pnode + 21);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //    std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node::_Left(void)

    internal static unsafe std.CharacterMapNodeBase._Node** CharacterMapNode_Left(std.CharacterMapNodeBase._Node* _Pnode)
    {
        // The left link is the node's first field, so the address of its slot is the node address
        // itself.
        return (std.CharacterMapNodeBase._Node**)_Pnode;
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //      std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node::_Parent(void)

    internal static unsafe std.CharacterMapNodeBase._Node** CharacterMapNode_Parent(std.CharacterMapNodeBase._Node* _Pnode)
    {
        // Parent slot at offset 4. CharacterMap_Root reads this same field of the head node to
        // reach the root.
        return (std.CharacterMapNodeBase._Node**)((int)_Pnode + 4);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //       std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node::_Right(void)

    internal static unsafe std.CharacterMapNodeBase._Node** CharacterMapNode_Right(std.CharacterMapNodeBase._Node* _Pnode)
    {
        // Right slot at offset 8, the link CharacterMap_Erase passes to its recursive call.
        return (std.CharacterMapNodeBase._Node**)((int)_Pnode + 8);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //    std::allocator<std::pair<unsigned int const,Character *> >,0> >::value_type::second(void)

    internal static unsafe Character** CharacterMapPair_Second(std.CharacterMapValue* _Val)
    {
        // The value pointer is returned unchanged as the Character slot, so the Character pointer
        // is taken to lie at the very start of what _Val points to.
        return (Character**)_Val;
    }
    #endregion

    #region Helper method std::allocator<std::_Tree<std::_Tmap_traits<unsigned int,Character *,
    //     std::less<unsigned int>,std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node>::deallocate(
    //         std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //             std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node*,unsigned int)

    internal static unsafe void CharacterMap_DeallocateNode(std.CharacterMapNodeAllocator* allocator, std.CharacterMapNodeBase._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //     std::allocator<std::pair<unsigned int const,Character *> >,0> >::const_iterator::operator++(int)

    internal static unsafe std.CharacterMap.const_iterator* CharacterMapIterator_PostIncrement(std.CharacterMap.const_iterator* iterator)
    {
        // Delegates to CharacterMapIterator_PostfixInc and returns the pointer it was given, not a
        // separate copy taken before the step.
        CharacterMapIterator_PostfixInc(iterator);
        return iterator;
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //    std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node::_Myhead(void)

    internal static unsafe sbyte* CharacterMapNode_Color(std.CharacterMapNodeBase._Node* _Pnode)
    {
        // Address of the color byte at offset 20, one byte before the nil byte that
        // CharacterMapNode_IsNil returns.
        return (sbyte*)((int)_Pnode + 20);
    }
    #endregion

    #region Helper method std::allocator<std::pair<unsigned int const,float> >::deallocate(
    //      std::pair<unsigned int const,float>*,unsigned int)

    internal static unsafe void FloatMap_DeallocatePair(std.UIntFloatMapAuxBase* storage)
    {
        // Same pattern as CharacterMap_DeallocatePair: the pointer in the first word of storage is
        // what gets freed.
        delete(*(int*)storage);
    }
    #endregion

    #region Helper method std::allocator<PlayingEffectDefine>::deallocate(PlayingEffectDefine*, unsigned int)

    internal static unsafe void DeallocatePlayingEffectDefines(std.PlayingEffectDefineAllocator* allocator, PlayingEffectDefine* _Ptr, uint count)
    {
        delete(_Ptr);
    }
    #endregion

    #region Helper method jc::rm::ResourceManager::GetQuad(std::basic_string<char,std::char_traits<char>,std::allocator<char> >*)

    internal static unsafe JQuad* ResourceManager_GetQuad(GameResourceManager* resourceManager, std.basic_string* quadName)
    {
        // ResourceManagerInstance is created lazily on first use and shared by ResourceManager_GetQuad and ResourceManager_GetQuadWithRect, and the resourceManager
        // argument is not used. The 0x1A4 bytes are freed only if construction throws before the
        // pointer is kept.
        if (ResourceManagerInstance == null)
        {
            // 0x1A4 bytes are requested for the manager. If the allocation yields null, manager
            // becomes null and ResourceManagerInstance stays null. The next call then repeats the
            // whole attempt.
            var memory = (JResourceManager*)@new(0x1A4);
            var constructed = false;

            JResourceManager* manager;
            try
            {
                if (memory != null)
                    manager = JResourceManager_Construct(memory);
                else
                    manager = null;
                // constructed becomes true only after JResourceManager_Construct returns. An
                // exception thrown from it still propagates after the finally block, and
                // ResourceManagerInstance keeps its null value.
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    delete(memory);
            }

            ResourceManagerInstance = manager;
        }
        // Every call reaches the shared ResourceManagerInstance manager, whichever GameResourceManager it was called
        // on.
        return JResourceManager_GetQuad(ResourceManagerInstance, quadName);
    }
    #endregion

    #region Helper method jc::rm::ResourceManager::GetQuad(
    //     std::basic_string<char,std::char_traits<char>,std::allocator<char> >*,float,float,float,float)

    internal static unsafe JQuad* ResourceManager_GetQuadWithRect(GameResourceManager* resourceManager, std.basic_string* quadName, float x, float y, float width, float height)
    {
        // Same lazy creation as ResourceManager_GetQuad, so whichever of the two is called first
        // creates the manager both of them use.
        if (ResourceManagerInstance == null)
        {
            var memory = (JResourceManager*)@new(0x1A4);
            var constructed = false;

            JResourceManager* manager;
            try
            {
                if (memory != null)
                    manager = JResourceManager_Construct(memory);
                else
                    manager = null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    delete(memory);
            }

            ResourceManagerInstance = manager;
        }
        // x, y, width and height are passed unchanged to JResourceManager_RetrieveQuad along with
        // the name.
        return JResourceManager_RetrieveQuad(ResourceManagerInstance, quadName, x, y, width, height);
    }
    #endregion

    #region Helper method std::allocator<vl::HurtValueItem>::destroy(HurtValueItem*)
    internal static unsafe void DestroyHurtValueItem(HurtValueItem* item)
    {
        // The string sits at the start of each HurtValueItem, so the item pointer itself is the
        // string to destroy. The int at offset 28 is plain data and needs no release.
        StringDestruct((std.basic_string*)item);
    }
    #endregion
    #region Helper method std::allocator<std::_Tree<std::_Tmap_traits<BattleItemUserEffectEntry,
    //       BattleItemUserEffectData *,std::less<BattleItemUserEffectEntry>,
    //          std::allocator<std::pair<BattleItemUserEffectEntry const,
    //             BattleItemUserEffectData *> >,0> >::_Node>::destroy(std::_Tree<std::_Tmap_traits<
    //                 BattleItemUserEffectEntry,BattleItemUserEffectData *,std::less<BattleItemUserEffectEntry>,
    //                     std::allocator<std::pair<BattleItemUserEffectEntry const,
    //                         BattleItemUserEffectData *> >,0> >::_Node*)

    internal static unsafe void BattleItemUserEffectMap_DestroyNode(std.BattleItemUserEffectMapAuxBase* storage)
    {
        // Same pattern as the other auxiliary deallocators: the pointer in storage's first word is
        // deleted.
        delete(*(int*)storage);
    }
    #endregion

    #region Helper method std::vector<vl::HurtValueItem,std::allocator<vl::HurtValueItem> >::_Destroy(
    //              vl::HurtValueItem*,vl::HurtValueItem*)

    internal static unsafe void HurtValueItemVector_DestroyRange(std.HurtValueItemVector* vector, HurtValueItem* _First, HurtValueItem* _Last)
    {
        var item = _First;

        // An empty range skips the loop. Otherwise _Last must lie a whole number of 32-byte steps
        // past _First, or the loop never meets it.
        if (_First != _Last)
        {
            do
            {
                StringDestruct((std.basic_string*)item);
                // Items are 32 bytes. Only the string part is released through StringDestruct, and the
                // storage stays allocated.
                item = (HurtValueItem*)((int)item + 32);
            }
            while (item != _Last);
        }
    }
    #endregion

    #region Helper method std::vector<vl::HurtValueItem,std::allocator<vl::HurtValueItem> >::_Tidy(void)

    internal static unsafe void HurtValueItemVector_Tidy(std.HurtValueItemVector* vector)
    {
        HurtValueItem* last;
        uint first;

        // A zero begin pointer means no buffer is held. Then the item loop and the delete are
        // skipped, and only the zeroing at the end runs.
        first = *(uint*)((int)vector + 12);
        if (first != 0u)
        {
            last = (HurtValueItem*)*(int*)((int)vector + 16);

            var item = (HurtValueItem*)first;
            if (item != last)
            {
                do
                {
                    // Each item's string is destroyed before the buffer is freed, in the same
                    // 32-byte steps as HurtValueItemVector_DestroyRange.
                    StringDestruct((std.basic_string*)item);
                    item = (HurtValueItem*)((int)item + 32);
                }
                while (item != last);
            }
            // After the buffer is freed, the begin, end and third pointer at offsets 12, 16 and 20
            // are all zeroed. A second call then finds begin zero and only writes the zeros again.
            delete(*(int*)((int)vector + 12));
        }

        *(int*)((int)vector + 12) = 0;
        *(int*)((int)vector + 16) = 0;
        *(int*)((int)vector + 20) = 0;
    }
    #endregion

    #region Helper method std::allocator<vl::HurtValueItem>::deallocate(vl::HurtValueItem*,unsigned int)

    internal static unsafe void DeallocateHurtValueItems(std.HurtValueItemAllocator* allocator, HurtValueItem* _Ptr, uint count)
    {
        delete(_Ptr);
    }
    #endregion

    #region Helper method stdext::unchecked_copy_backward<vl::HurtValueItem *,vl::HurtValueItem *>(
    //          vl::HurtValueItem*,vl::HurtValueItem*,vl::HurtValueItem*)

    internal static unsafe HurtValueItem* CopyHurtValueItems(HurtValueItem* _First, HurtValueItem* _Last, HurtValueItem* _Dest)
    {
        HurtValueItem* result;
        HurtValueItem* destOffset;
        HurtValueItem* source;

        // The result is _Dest advanced by the whole 32-byte items in the source range. For
        // example, a 96-byte range holds 3 items, so the result is _Dest + 96, one past the last
        // slot written.
        result = (HurtValueItem*)(((int)_Last - (int)_First >> 5 /* div 32 */) * 32 + (int)_Dest);
        source = _First;

        if (_First != _Last)
        {
            // destOffset is the byte distance from source to destination, so source + destOffset
            // is the matching destination item. Items are copied front to back, the first one
            // first.
            destOffset = (HurtValueItem*)((int)_Dest - (int)_First);
            do
            {
                // StringAssign copies the string part of each item, and the int at offset 28 is copied on
                // its own.
                StringAssign((std.basic_string*)((int)destOffset + (int)source), (std.basic_string*)source);
                *(int*)((int)destOffset + 28 + (int)source) = *(int*)((int)source + 28);
                source = (HurtValueItem*)((int)source + 32);
            }
            while (source != _Last);
        }

        return result;
    }
    #endregion

    #region Helper method stdext::unchecked_copy<vl::HurtValueItem*, vl::HurtValueItem*>(
    //     vl::HurtValueItem*, vl::HurtValueItem*, vl::HurtValueItem*)

    internal static unsafe HurtValueItem* CopyHurtValueItemsBackward(HurtValueItem* _First, HurtValueItem* _Last, HurtValueItem* _Dest)
    {
        HurtValueItem* result;
        HurtValueItem* destOffset;
        HurtValueItem* source;

        // The result is _Dest moved back by the whole item count, which is the lowest slot
        // written. For example, 3 items with _Dest at D fill D - 32, D - 64 and D - 96 in that
        // order, and D - 96 is returned.
        result = (HurtValueItem*)((int)_Dest - ((int)_Last - (int)_First >> 5 /* div 32 */) * 32);
        source = _Last;

        if (_First != _Last)
        {
            // destOffset is measured from _Last, so the last source item lands just below _Dest.
            // source steps back before each copy, so the item at _Last itself is never read.
            destOffset = (HurtValueItem*)((int)_Dest - (int)_Last);
            do
            {
                source = (HurtValueItem*)((int)source - 32);
                StringAssign((std.basic_string*)((int)destOffset + (int)source), (std.basic_string*)source);
                *(int*)((int)destOffset + 28 + (int)source) = *(int*)((int)source + 28);
            }
            while (source != _First);
        }

        return result;
    }
    #endregion

    #region Helper method TiXmlNode child lookup and type conversions
    internal static unsafe TiXmlNode* TiXmlNode_FirstChild(TiXmlNode* node, sbyte* _value)
    {
        // Forwards to TiXmlNode_FirstChildConst with the same node and name.
        return TiXmlNode_FirstChildConst( node, _value);
    }

    /// <summary>
    /// Each of these To* conversions on a plain TiXmlNode returns null for any node. Only the typed
    /// versions further down return a non-null pointer, and that pointer is their own argument.
    /// </summary>
    internal static unsafe TiXmlDocument* TiXmlNode_ToDocument(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlElement* TiXmlNode_ToElement(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlComment* TiXmlNode_ToComment(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlUnknown* TiXmlNode_ToUnknown(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlText* TiXmlNode_ToText(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlDeclaration* TiXmlNode_ToDeclaration(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlDocument* TiXmlNode_ToDocumentConst(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlElement* TiXmlNode_ToElementConst(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlComment* TiXmlNode_ToCommentConst(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlUnknown* TiXmlNode_ToUnknownConst(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlText* TiXmlNode_ToTextConst(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlDeclaration* TiXmlNode_ToDeclarationConst(TiXmlNode* node)
    {
        return null;
    }
    #endregion

    #region Helper method TiXmlText::ToText()
    /// <summary>
    /// Returns its argument unchanged, so a null text stays null. The const form below does the
    /// same.
    /// </summary>
    internal static unsafe TiXmlText* TiXmlText_ToText(TiXmlText* text)
    {
        return text;
    }

    internal static unsafe TiXmlText* TiXmlText_ToTextConst(TiXmlText* text)
    {
        return text;
    }
    #endregion

    #region Helper method TiXmlUnknown::ToUnknown()
    /// <summary>
    /// Identity conversion, same as TiXmlText_ToText, for unknown nodes.
    /// </summary>
    internal static unsafe TiXmlUnknown* TiXmlUnknown_ToUnknown(TiXmlUnknown* unknown)
    {
        return unknown;
    }

    internal static unsafe TiXmlUnknown* TiXmlUnknown_ToUnknownConst(TiXmlUnknown* unknown)
    {
        return unknown;
    }
    #endregion

    #region Helper method TiXmlDocument::ToDocument()
    /// <summary>
    /// Identity conversion, same as TiXmlText_ToText, for documents.
    /// </summary>
    internal static unsafe TiXmlDocument* TiXmlDocument_ToDocument(TiXmlDocument* document)
    {
        return document;
    }

    internal static unsafe TiXmlDocument* TiXmlDocument_ToDocumentConst(TiXmlDocument* document)
    {
        return document;
    }
    #endregion

    #region Helper method std::allocator<PhysicalObjectSyncGroup>::deallocate(
    //          PhysicalObjectSyncGroup*,unsigned int)

    internal static unsafe void DeallocatePhysicalObjectSyncGroups(std.PhysicalObjectSyncGroupVectorAuxBase* storage)
    {
        // Deletes the pointer held in the first word of storage, like the other auxiliary
        // deallocators here.
        delete(*(int*)storage);
    }
    #endregion

    #region Helper method std::allocator<Character *>::deallocate(Character**,unsigned int)

    internal static unsafe void CharacterPointerVector_DeallocateStorage(std.CharacterPointerVectorAuxBase* storage)
    {
        // Deletes the pointer held in the first word of storage, the Character-pointer counterpart
        // of DeallocatePhysicalObjectSyncGroups.
        delete(*(int*)storage);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //      std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Node::_Myhead(void)

    internal static unsafe sbyte* PhysicalObjectMapNode_Color(std.PhysicalObjectMapNodeBase._Node* _Pnode)
    {
        // Same offset as CharacterMapNode_Color: the color byte at 20 in a PhysicalObject tree
        // node.
        return (sbyte*)((int)_Pnode + 20);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //       std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Node::_Myval(
    //              std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //                std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Node*)

    internal static unsafe PhysicalObject** PhysicalObjectMapNode_Value(std.PhysicalObjectMapNodeBase._Node* _Pnode)
    {
        // Same 12-byte node header as CharacterMapNode_Value, for the PhysicalObject tree.
        return (PhysicalObject**)((int)_Pnode + 12);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //       std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Erase(
    //          std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //             std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Node*)

    internal static unsafe void PhysicalObjectMap_Erase(std.PhysicalObjectMap* tree, std.PhysicalObjectMapNodeBase._Node* _Rootnode)
    {
        var node = _Rootnode;

        // Same erase pattern as CharacterMap_Erase, for the float-keyed PhysicalObject tree.
        if (*(byte*)((int)_Rootnode + 21) == 0)
        {
            do
            {
                PhysicalObjectMap_Erase(tree, (std.PhysicalObjectMapNodeBase._Node*)*(int*)((int)node + 8));
                // The left link is read before delete frees the node, as in CharacterMap_Erase.
                node = (std.PhysicalObjectMapNodeBase._Node*)*(int*)node;
                delete(_Rootnode);
                _Rootnode = node;
            }
            while (*(byte*)((int)node + 21) == 0);
        }
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //      std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Root(
    //          std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //              std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Node**) const

    internal static unsafe std.PhysicalObjectMapNodeBase._Node** PhysicalObjectMap_Root(std.PhysicalObjectMap* tree)
    {
        // Same layout as CharacterMap_Root: the head pointer at offset 24 of the tree, and its
        // parent slot at offset 4.
        return (std.PhysicalObjectMapNodeBase._Node**)(*(int*)((int)tree + 24) + 4);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //      std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Myheadptr(
    //         std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //             std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Node**) const

    internal static unsafe std.PhysicalObjectMapNodeBase._Node** PhysicalObjectMap_RootSlot(std.PhysicalObjectMap* tree)
    {
        return (std.PhysicalObjectMapNodeBase._Node**)(*(int*)((int)tree + 24) + 4);
    }
    #endregion

    #region Helper method std::less<unsigned int>::operator()(unsigned int const&,unsigned int const&) const

    internal static unsafe bool UIntLess_Compare(std.PhysicalObjectPointerLess* comparer, PhysicalObject** _Left, PhysicalObject** _Right)
    {
        // Compares the two PhysicalObject pointer values as unsigned 32-bit numbers, so the order
        // follows addresses and nothing stored inside the objects.
        return (uint)*_Left < (uint)*_Right;
    }
    #endregion

    #region Helper method std::allocator<std::_Tree<std::_Tmap_traits<float,PhysicalObject *,
    //       std::less<float>,std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Node>::deallocate(
    //          std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //             std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Node*,unsigned int)

    internal static unsafe void PhysicalObjectMap_DeallocateNode(std.PhysicalObjectMapNodeAllocator* allocator, std.PhysicalObjectMapNodeBase._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }
    #endregion
    #region Helper method: fill _Count slots with PhysicalObject* _Val

    internal static unsafe PhysicalObject** PhysicalObjectPointerVector_Fill(std.PhysicalObjectPointerVector* allocator, PhysicalObject** _Ptr, uint _Count, PhysicalObject** _Val)
    {
        uint remaining;
        PhysicalObject** end, slot;

        remaining = _Count;
        slot = _Ptr;
        // With _Count zero nothing is written. Otherwise the value at _Val is read again for each
        // of the _Count slots, moving 4 bytes each time.
        if (0u < _Count)
        {
            do
            {
                *(uint*)slot = *(uint*)_Val;
                remaining -= 1;
                slot = (PhysicalObject**)((int)slot + 4);
            }
            while (0 < remaining);
        }
        // The end pointer is derived from _Count rather than from the loop. For example, _Count 3
        // writes three slots and returns _Ptr plus 12 bytes, and _Count 0 returns _Ptr itself.
        end = (PhysicalObject**)((int)(_Count * 4) + (int)_Ptr);
        return end;
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //        std::allocator<std::pair<float const,PhysicalObject *> >,0> >::const_iterator::_Mycont(void)

    internal static unsafe std.PhysicalObjectMapNodeBase._Node* PhysicalObjectMapIterator_Node(std.PhysicalObjectMap.const_iterator* iterator)
    {
        // Node word at offset 4 of a PhysicalObject tree iterator, matching
        // CharacterMapIterator_Node.
        return (std.PhysicalObjectMapNodeBase._Node*)*(int*)((int)iterator + 4);
    }
    #endregion

    #region Helper method std::pair<float const,PhysicalObject *>::second(void)
    internal static unsafe PhysicalObject** PhysicalObjectMapPair_Second(std.PhysicalObjectMapValue* _Val)
    {
        // Returns _Val unchanged as the PhysicalObject slot, as CharacterMapPair_Second does for
        // Character pointers.
        return (PhysicalObject**)_Val;
    }
    #endregion

    #region Helper method std::allocator<PhysicalObject *>::deallocate(PhysicalObject**,unsigned int)

    internal static unsafe void PhysicalObjectPointerVector_Deallocate(std.PhysicalObjectPointerAllocator* allocator, PhysicalObject** _Ptr, uint count)
    {
        delete(_Ptr);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //      std::allocator<std::pair<float const,PhysicalObject *> >,0> >::const_iterator::operator++(void)

    internal static unsafe std.PhysicalObjectMap.const_iterator* PhysicalObjectMapIterator_PreIncrement(std.PhysicalObjectMap.const_iterator* iterator)
    {
        // Moves the iterator in place through PhysicalObjectMapIterator_Inc and returns the same
        // pointer.
        PhysicalObjectMapIterator_Inc(iterator);
        return iterator;
    }
    #endregion

    #region Helper method std::_Ucopy<PhysicalObject **,PhysicalObject **>(
    //          PhysicalObject**,PhysicalObject**,PhysicalObject**)

    internal static unsafe PhysicalObject** PhysicalObjectPointerVector_CopyUninitialized(std.PhysicalObjectPointerVector* allocator, PhysicalObject** _First, PhysicalObject** _Last, PhysicalObject** _Ptr)
    {
        // count is the byte difference shifted right by 2, the number of 4-byte pointers. For
        // example, a 20-byte range gives 5 pointers and a returned end of _Ptr + 20 bytes.
        var count = (uint)((int)_Last - (int)_First >> 2);
        var byteCount = (int)count * 4;
        var end = byteCount + (int)_Ptr;
        // memmove_s gets the byte count as both the destination size and the copy length, and it
        // is not called for an empty range. As a memmove variant it copies correctly when the
        // ranges overlap.
        if (count > 0u)
            memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
        return (PhysicalObject**)end;
    }
    #endregion

    #region Helper method unchecked_copy_backward<PhysicalObject *>
    //         (PhysicalObject**,PhysicalObject**,PhysicalObject**)

    internal static unsafe PhysicalObject** CopyPhysicalObjectPointersBackward(PhysicalObject** _First, PhysicalObject** _Last, PhysicalObject** _Dest)
    {
        // The whole block is moved by one memmove_s into the bytes just below _Dest, and the start
        // of that block is returned. For example, 4 pointers (16 bytes) with _Dest at D land in D
        // - 16 up to D, and D - 16 is returned.
        var count = ((int)_Last - (int)_First >> 2);
        var byteCount = count * 4;
        var start = (PhysicalObject**)((int)_Dest - byteCount);
        if (count > 0)
            memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
        return start;
    }
    #endregion

    #region Helper method Player::GetPinchCharacter(void)

    internal static unsafe Character* Player_GetPinchCharacter(Player* player)
    {
        int step, count, index;
        Character* result;

        result = null;
        // step starts at 1, so the scan begins one slot after the index stored at offset 108 and
        // wraps with the modulo. For example, count 3 and a stored index of 1 check slots 2, 0 and
        // then 1, so the stored slot itself comes last.
        step = 1;
        count = *(int*)((int)player + 104);
        // A count of zero or less skips the loop, and null is returned.
        if (1 <= count)
        {
            var startIndex = (int*)((int)player + 108);
            do
            {
                index = (step + *startIndex) % count;
                // The first character that Player_IsCharacterAlive accepts is returned. When none
                // is accepted within count steps, the result stays null.
                if (Player_IsCharacterAlive(player, *((int*)((int)player + 4 * index + 40))))
                {
                    result = (Character*)*((int*)((int)player + 4 * index + 40));
                    break;
                }

                ++step;
                // The count is read again on each pass, so the loop bound follows any change made
                // during the Player_IsCharacterAlive call.
                count = *(int*)((int)player + 104);
            } while (step <= count);
        }
        return result;
    }
    #endregion

    #region Helper method Player::IsBattlePartenPhaseType(void)const

    internal static unsafe bool Player_IsBattlePartenPhaseType(Player* player)
    {
        bool isBattlePhase;
        var phase = *(int*)((int)player + 8);
        // Phase values 0 and 1 give true. Every other value at offset 8, negative ones included,
        // gives false.
        switch (phase)
        {
            case 0:
            case 1:
                isBattlePhase = true;
                break;
            default:
                isBattlePhase = false;
                break;
        }
        return isBattlePhase;
    }

    #endregion

    #region Helper method Player::SerializeCreateCharacterAction(CharacterSyncInfo_Array*,int*)

    internal static unsafe void Player_SerializeCreateCharacterAction(Player* player, std.CharacterSyncInfoVector* characterSyncInfoArray, int* currentIndex)
    {
        Player* slot;
        uint index;
        int characterIndex = 0;

        // Nothing is written when the count at offset 104 is zero or negative, and *currentIndex
        // is then left unchanged.
        if (0 < *(int*)((int)player + 104))
        {
            var arrayEnd = (uint*)((int)characterSyncInfoArray + 16);
            slot = (Player*)((int)player + 40);
            do
            {
                var character = *(int*)slot;
                index = (uint)*currentIndex;
                // The number of records is the byte span between the vector's words at 16 and 12
                // divided by 48. An index at or past that number leads to a call to
                // _invalid_parameter_noinfo.
                if (index >= (uint)((*(int*)arrayEnd - *(int*)((int)characterSyncInfoArray + 12)) / 48))
                    _invalid_parameter_noinfo();

                // Each character writes its sync info into the 48-byte record at *currentIndex,
                // and the shared index then moves on by one, so consecutive callers fill
                // consecutive records. For example, two characters with *currentIndex 3 fill
                // records 3 and 4 and leave the index at 5.
                Character_WriteSyncInfo(character, (int)(index * 48) + *(int*)((int)characterSyncInfoArray + 12));
                *currentIndex = *currentIndex + 1;
                ++characterIndex;
                slot = (Player*)((int)slot + 4);
            }
            while (characterIndex < *(int*)((int)player + 104));
        }
    }
    #endregion

    #region Helper method Player::SerializePlayerSyncData(PlayerSyncInfo_Array*,int*)

    internal static unsafe void Player_DeserializePlayerSyncData(Player* player, std.PlayerSyncInfoVector* playerSyncInfoArray, int* currentIndex)
    {
        uint index, remaining;
        PlayerSyncInfo* source;
        Player* destination;
        PlayerSyncInfo* info;

        index = *(uint*)(currentIndex);
        // Records in this array are 60 bytes, and the bounds check follows the 48-byte one in
        // Player_SerializeCreateCharacterAction.
        if (index >= (uint)((*(int*)((int)playerSyncInfoArray + 16) - *(int*)((int)playerSyncInfoArray + 12)) / 60))
        {
            _invalid_parameter_noinfo();
        }

        // The record is taken at index × 60 from the begin pointer at offset 12, and its first int
        // is stored at offset 112 of the player.
        info = (PlayerSyncInfo*)((int)index * 60 + *(int*)((int)playerSyncInfoArray + 12));
        *(int*)((int)player + 112) = *(int*)info;

        source = (PlayerSyncInfo*)((int)info + 4);
        destination = (Player*)((int)player + 116);
        // The 14 ints after the first one fill player offsets 116 through 171, so the whole
        // 60-byte record (4 + 14 × 4) is copied. *currentIndex then advances by one, so each call
        // consumes one record.
        remaining = 14;
        do
        {
            *(int*)destination = *(int*)source;
            source = (PlayerSyncInfo*)((int)source + 4);
            destination = (Player*)((int)destination + 4);
            remaining = remaining - 1;
        }
        while (remaining > 0);


        *currentIndex = *currentIndex + 1;
    }
    #endregion

    #region Helper method Player::SearchCharacterFromPointWithExcept(
    //     float,float,float,float,Character*)
    internal static unsafe Character* Player_SearchCharacterFromPointWithExcept(Player* player, float x, float y, float width, float height, Character* exceptCharacter)
    {
        Player* slot;
        int characterIndex = 0;

        if (0 < *(int*)((int)player + 104))
        {
            slot = (Player*)((int)player + 40);
            do
            {
                var character = (Character*)*(int*)slot;
                // Returns the first member, in slot order, that Character_IsInRect accepts for the given
                // rectangle. exceptCharacter is skipped even when it matches, and null is returned
                // when nothing matches.
                if (Character_IsInRect(character, x, y, width, height)
                    && character != exceptCharacter)
                {
                    return character;
                }

                // The bound at offset 104 is read again on each pass, as in
                // Player_GetPinchCharacter.
                ++characterIndex;
                slot = (Player*)((int)slot + 4);
            } while (characterIndex < *(int*)((int)player + 104));
        }

        return null;
    }
    #endregion

    #region Helper method Player::SearchCharacterDeadCount(void)const

    internal static unsafe int Player_SearchCharacterDeadCount(Player* player)
    {
        uint remaining;
        Player* slot;
        int deadCount = 0;
        Character* character;
        int count = *(int*)((int)player + 104);

        // A count of zero or less skips the loop and returns 0. Otherwise the count is read once,
        // so the loop runs exactly that many times.
        if (0 < count)
        {
            slot = (Player*)((int)player + 40);
            remaining = (uint)count;
            do
            {
                character = (Character*)*(int*)slot;
                // A character is counted only when its float at offset 120 is above zero and its
                // byte at offset 217 is nonzero. A NaN float fails the comparison and is not
                // counted.
                bool positiveValue = *(float*)((int)character + 120) > 0.0f;

                if (positiveValue && *(byte*)((int)character + 217) != 0)
                    ++deadCount;
                slot = (Player*)((int)slot + 4);
                --remaining;
            } while (remaining > 0);
        }

        return deadCount;
    }

    #endregion

    #region Helper method: end iterator of a CharacterInfo vector

    internal static unsafe std.CharacterInfoVectorIterator* CharacterInfoVector_End(std.CharacterInfoVector* vector, std.CharacterInfoVectorIterator* result)
    {
        CharacterInfo* last;

        last = (CharacterInfo*)*(int*)((int)vector + 16);

        *(int*)result = 0;
        // The result's first word is cleared before this check and filled afterwards with the
        // vector's first word. A begin above end calls _invalid_parameter_noinfo, while an empty
        // vector with begin equal to end passes.
        if ((uint)*(int*)((int)vector + 12) > (uint)last)
            _invalid_parameter_noinfo();

        *(int*)result = *(int*)vector;
        *(int*)((int)result + 4) = (int)last;

        return result;
    }
    #endregion

    #region Helper method: fill _Count slots with Character* _Val

    internal static unsafe Character** CharacterPointerVector_Fill(std.CharacterPointerVector* allocator, Character** _Ptr, uint _Count, Character** _Val)
    {
        uint remaining;
        Character** end, slot;
        
        remaining = _Count;
        slot = _Ptr;
        // With _Count zero nothing is written. Otherwise the value at _Val is copied into each
        // 4-byte slot in turn.
        if (0u < _Count)
        {
            do
            {
                *(int*)slot = *(int*)_Val;
                remaining -= 1;
                slot = (Character**)((int)slot + 4);
            } 
            while (0 < remaining);
        }
        
        // Same fill as PhysicalObjectPointerVector_Fill. The end pointer is one slot past the last slot written.
        end = (Character**)((int)(_Count * 4) + (int)_Ptr);
        return end;
    }
    #endregion

    #region Helper method: begin iterator of a CharacterInfo vector

    internal static unsafe std.CharacterInfoVectorIterator* CharacterInfoVector_Begin(std.CharacterInfoVector* vector, std.CharacterInfoVectorIterator* result)
    {
        // Same ordering check as CharacterInfoVector_End before a begin iterator is built.
        CharacterInfo* first = (CharacterInfo*)*(int*)((int)vector + 12);

        *(int*)result = 0;
        // The position stored in the result is the begin pointer from offset 12, checked against
        // the end pointer at 16.
        if ((uint)first > (uint)*(int*)((int)vector + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)result = *(int*)vector;
        *(int*)((int)result + 4) = (int)first;

        return result;
    }
    #endregion

    #region Helper method std::allocator<CharacterInfo>::deallocate(CharacterInfo*,unsigned int)
    internal static unsafe void DeallocateCharacterInfos(std.CharacterInfoAllocator* allocator, CharacterInfo* _Ptr, uint count)
    {
        delete(_Ptr);
    }
    #endregion

    #region Helper method std::allocator<Character *>::deallocate(Character **,unsigned int)
    internal static unsafe void CharacterPointerVector_Deallocate(std.CharacterPointerAllocator* allocator, Character** _Ptr, uint count)
    {
        delete(_Ptr);
    }
    #endregion

    #region Helper method std::_Ucopy<Character**,Character**>(
    //         Character**, Character**, Character**)

    internal static unsafe Character** CharacterPointerVector_CopyUninitialized(std.CharacterPointerVector* allocator, Character** _First, Character** _Last, Character** _Ptr)
    {
        // Same copy as PhysicalObjectPointerVector_CopyUninitialized, for Character pointers.
        var count = (uint)((int)_Last - (int)_First >> 2);
        // For example, a 12-byte range gives count 3, copies 12 bytes and returns _Ptr + 12 bytes.
        // An empty range skips memmove_s and returns _Ptr.
        var byteCount = (int)count * 4;
        var end = byteCount + (int)_Ptr;
        if (count > 0u)
            memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
        return (Character**)end;
    }
    #endregion

    #region Helper method unchecked_copy_backward<Character**,Character**>(
    //        Character**,Character**,Character**)

    internal static unsafe Character** CopyCharacterPointersBackward(Character** _First, Character** _Last, Character** _Dest)
    {
        int byteCount;
        // Same backward copy as CopyPhysicalObjectPointersBackward, for Character pointers.
        int count = (int)((int)_Last - (int)_First >> 2);
        byteCount = count * 4;
        // For example, 2 pointers (8 bytes) with _Dest at D are moved to D - 8 up to D, and D - 8
        // is returned.
        var start = (Character**)((int)_Dest - byteCount);
        if (count > 0)
            memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
        return start;
    }
    #endregion

    #region Helper method TiXmlVisitor::VisitEnter(const TiXmlDocument &doc)

    internal static unsafe bool TiXmlVisitor_VisitEnter(TiXmlVisitor* visitor, TiXmlDocument* document)
    {
        // Every TiXmlVisitor callback in this group returns true and does nothing else, for
        // documents, elements, declarations, text, comments and unknown nodes alike.
        return true;
    }
    #endregion

    #region Helper method TiXmlVisitor::VisitExit(TiXmlDocument const&)

    internal static unsafe bool TiXmlVisitor_VisitExit(TiXmlVisitor* visitor, TiXmlDocument* document)
    {
        return true;
    }
    #endregion

    #region Helper method TiXmlVisitor::VisitEnter(TiXmlElement const&, TiXmlAttribute const*)

    internal static unsafe bool TiXmlVisitor_VisitEnter(TiXmlVisitor* visitor, TiXmlElement* element, TiXmlAttribute* firstAttribute)
    {
        return true;
    }
    #endregion

    #region Helper method TiXmlVisitor::VisitExit(TiXmlElement const&)

    internal static unsafe bool TiXmlVisitor_VisitExit(TiXmlVisitor* visitor, TiXmlElement* element)
    {
        return true;
    }
    #endregion

    #region Helper method TiXmlVisitor::Visit(TiXmlDeclaration const&)

    internal static unsafe bool TiXmlVisitor_Visit(TiXmlVisitor* visitor, TiXmlDeclaration* declaration)
    {
        return true;
    }
    #endregion

    #region Helper method TiXmlVisitor::Visit(const TiXmlText &text)

    internal static unsafe bool TiXmlVisitor_Visit(TiXmlVisitor* visitor, TiXmlText* text)
    {
        return true;
    }
    #endregion

    #region Helper method TiXmlVisitor::Visit(const TiXmlComment &comment)

    internal static unsafe bool TiXmlVisitor_Visit(TiXmlVisitor* visitor, TiXmlComment* comment)
    {
        return true;
    }
    #endregion

    #region Helper method TiXmlVisitor::Visit(TiXmlUnknown const&)

    internal static unsafe bool TiXmlVisitor_Visit(TiXmlVisitor* visitor, TiXmlUnknown* unknown)
    {
        return true;
    }
    #endregion

    #region Helper method TiXmlNode::FirstChild(void)const

    internal static unsafe TiXmlNode* TiXmlNode_FirstChild(TiXmlNode* node)
    {
        // The first child link is at offset 24 and the last child link is at offset 28.
        return (TiXmlNode*)*(int*)((int)node + 24);
    }
    #endregion

    #region Helper method TiXmlNode::LastChild(void)const

    internal static unsafe TiXmlNode* TiXmlNode_LastChild(TiXmlNode* node)
    {
        // The last child link at offset 28 sits next to the first child link at 24 that
        // TiXmlNode_FirstChild reads.
        return (TiXmlNode*)*(int*)((int)node + 28);
    }
    #endregion

    #region Helper method: list const_iterator operator!=

    internal static unsafe bool ListIteratorsDiffer(std.ic* iterator, std.ic* _Right)
    {
        uint container = *(uint*)iterator;
        // Same container check as CharacterMapIterator_Equals, but the result is inequality of the node pointers.
        if (container == 0u || container != *(uint*)_Right)
            _invalid_parameter_noinfo();
        // Iterators at the same node give false, and iterators at different nodes of one container
        // give true.
        return *(int*)((int)iterator + 4) != *(int*)((int)_Right + 4);
    }
    #endregion

    #region Helper method: list const_iterator operator!=

    internal static unsafe bool OtherListIteratorsDiffer(std.ib* iterator, std.ib* _Right)
    {
        uint container = *(uint*)iterator;
        // Same container check and inequality test as ListIteratorsDiffer, for the other list iterator type.
        if (container == 0u || container != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((int)iterator + 4) != *(int*)((int)_Right + 4);
    }
    #endregion

}
