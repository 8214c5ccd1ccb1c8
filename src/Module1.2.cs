using System;

internal partial class Module1
{
    #region CharacterRenderer run, carry run, evade and revive animation checks(CharacterRenderState*)

    /// <summary>
    /// True only for the nine Run variants, which are the eight directions plus RunD2. fug, fuh and
    /// fui use the same lookup for the CarryRun, Evade and Revive families.
    /// </summary>
    internal static unsafe bool fuf(CharacterRenderer* renderer, CharacterRenderState* renderState)
    {
        // The state stores an index at offset 8. It is scaled by a 28-byte record stride into the
        // table at aza, and the record's first int is the animation type.
        var animType = (CharacterAnimType)(*(int*)(*(int*)((int)renderState + 8) * 28 + (int)aza));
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

    internal static unsafe bool fug(CharacterRenderer* renderer, CharacterRenderState* renderState)
    {
        var animType = (CharacterAnimType)(*(int*)(*(int*)((int)renderState + 8) * 28 + (int)aza));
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

    internal static unsafe bool fuh(CharacterRenderer* renderer, CharacterRenderState* renderState)
    {
        var animType = (CharacterAnimType)(*(int*)(*(int*)((int)renderState + 8) * 28 + (int)aza));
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

    internal static unsafe bool fui(CharacterRenderer* renderer, CharacterRenderState* renderState)
    {
        var animType = (CharacterAnimType)(*(int*)(*(int*)((int)renderState + 8) * 28 + (int)aza));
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

    internal static unsafe bool fuj(CharacterRenderer* renderer, Character* character)
    {
        // Same 28-byte record lookup as fuf, but the render state comes from ftv for this
        // character.
        var animType = (CharacterAnimType)(*(int*)(*(int*)((int)ftv(renderer, character) + 8) * 28 + (int)aza));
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

    internal static unsafe bool fuk(CharacterRenderer* renderer, Character* character)
    {
        var animType = (CharacterAnimType)(*(int*)(*(int*)((int)ftv(renderer, character) + 8) * 28 + (int)aza));
        // Accepts the ranges 0..16, 18..47, 77..90 and 92..105. Type 17 and 48..76 are excluded,
        // as are 91 and anything above 105. The unsigned compare folds each x - base <= 13 test
        // into one range check.
        var result =
            ((int)animType > 17 && (int)animType < 48 || (uint)((int)animType - 77) <= 13u ||
             (int)animType > -1 && (int)animType < 17 || (uint)((int)animType - 92) <= 13u);
        return result;
    }
    #endregion

    #region CharacterRenderer::OverrideCharacterAnimType(Character*,CharacterRenderState*)

    /// <summary>
    /// Replaces a run or carry-run animation with the directional variant that matches the
    /// character's current movement vector. The false passed to ftw is the same for every case.
    /// </summary>
    internal static unsafe void ful(CharacterRenderer* renderer, Character* character, CharacterRenderState* renderState)
    {
        var animType = (CharacterAnimType)(*(int*)(*(int*)((int)renderState + 8) * 28 + (int)aza));

        switch (animType)
        {
            // Sit and Pipe return at once and are never overridden, even though they are not in
            // the run families.
            case CharacterAnimType.CharacterAnimType_Sit:
            case CharacterAnimType.CharacterAnimType_Pipe:
                return;
        }

        // The run check comes before the carry-run check. Only one family is rewritten per call,
        // and any other animation type is left unchanged.
        if (fuf(renderer, renderState))
        {
            // The nine cases cover every index fun can return for framesCount 9. Index 0 maps to
            // RunD2 and index 8 maps to RunD, so the order runs opposite to the enum list checked
            // in fuf.
            switch (fun(renderer, character, 9))
            {
                case 0:
                    ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_RunD2, false);
                    return;
                case 1:
                    ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_RunDL, false);
                    return;
                case 2:
                    ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_RunL, false);
                    return;
                case 3:
                    ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_RunUL, false);
                    return;
                case 4:
                    ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_RunU, false);
                    return;
                case 5:
                    ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_RunUR, false);
                    return;
                case 6:
                    ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_RunR, false);
                    return;
                case 7:
                    ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_RunDR, false);
                    return;
                case 8:
                    ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_RunD, false);
                    return;
            }
        }
        else
        {
            if (fug(renderer, renderState))
            {
                switch (fun(renderer, character, 9))
                {
                    case 0:
                        ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunD2, false);
                        return;
                    case 1:
                        ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunDL, false);
                        return;
                    case 2:
                        ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunL, false);
                        return;
                    case 3:
                        ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunUL, false);
                        return;
                    case 4:
                        ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunU, false);
                        return;
                    case 5:
                        ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunUR, false);
                        return;
                    case 6:
                        ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunR, false);
                        return;
                    case 7:
                        ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunDR, false);
                        return;
                    case 8:
                        ftw(renderer, renderState, CharacterAnimType.CharacterAnimType_CarryRunD, false);
                        return;
                }

            }
        }
    }
    #endregion

    #region Helper method: direction frame index from the character's movement vector

    internal static unsafe int fun(CharacterRenderer* renderer, Character* character, int framesCount)
    {
        float directionX = *(float*)((int)character + 136);
        float directionY = *(float*)((int)character + 140);
        // Using |x| folds the left and right halves together, so the frame index depends only on
        // the vertical tilt and never on which side the character faces.
        var absDirectionX = (float)Math.Abs(directionX);
        var angle = (float)Math.Atan2(directionY, absDirectionX);
        // Maps atan2(y, |x|) from [-pi/2, pi/2] onto [0, 1] and scales it by framesCount. With 9
        // frames, straight down (y negative) gives 0, level gives 4 (0.5 * 9 = 4.5, truncated) and
        // straight up gives 9, which is then clamped to 8.
        var frame = (int)((float)(angle / 1.570796251296997 * 0.5 + 0.5) * (double)(float)framesCount);
        // The cast truncates toward zero and the pure-up case reaches framesCount itself, so the
        // result is clamped to [0, framesCount - 1]. A NaN direction is not covered by either
        // branch.
        if (frame < 0)
            frame = 0;
        else if (frame >= framesCount)
            frame = framesCount - 1;
        return frame;
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,std::allocator<std::pair<unsigned int const,Character *> >,0> >::const_iterator::const_iterator(
    //     std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,std::allocator<std::pair<unsigned int const,Character *> >,0> const*,bool>)

    internal static unsafe std.gb.iterator* fut(std.gb* tree, std.gb.iterator* result)
    {
        *(int*)((int)result + 4) = *(int*)((int)tree + 24);
        *(int*)result = *(int*)tree;
        return result;
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,std::allocator<std::pair<unsigned int const,Character *> >,0> >::const_iterator::operator==(
    //     std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,std::allocator<std::pair<unsigned int const,Character *> >,0> const*,bool> const&)

    internal static unsafe bool fuw(std.gb.const_iterator* iterator, std.gb.const_iterator* _Right)
    {
        uint container = *(uint*)iterator;
        // Both iterators must belong to the same non-null container, otherwise the
        // invalid-parameter handler runs. Only then are the node pointers compared.
        if (container == 0u || container != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((int)iterator + 4) == *(int*)((int)_Right + 4);
    }
    #endregion

    #region Helper method std::allocator<std::pair<unsigned int const,Character *> >::deallocate(
    // std::pair<unsigned int const,Character *>*,unsigned int)

    internal static unsafe void fux(std.ge* storage)
    {
        delete(*(int*)storage);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //  std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node::_Myval(
    //      std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //          std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node*)

    internal static unsafe Character** fuy(std.gf._Node* _Pnode)
    {
        // The node's value starts at offset 12, which is just after the three links.
        return (Character**)((int)_Pnode + 12);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //     std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Erase(
    //          std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //             std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node*)

    internal static unsafe void fva(std.gb* tree, std.gf._Node* _Rootnode)
    {
        var node = _Rootnode;

        // The byte at offset 21 marks the head sentinel, so erasing stops there. Each loop
        // recurses into the right subtree (offset 8), moves to the left child (offset 0) and frees
        // the node it just left. Recursion depth grows only with right-subtree depth.
        if (*(byte*)((int)_Rootnode + 21) == 0)
        {
            do
            {
                fva(tree, (std.gf._Node*)*(int*)((int)node + 8));
                node = (std.gf._Node*)*(int*)node;
                delete(_Rootnode);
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

    internal static unsafe std.gf._Node** fvb(std.gb* tree)
    {
        // The head node pointer sits at offset 24 of the tree, and the root is the head's parent
        // link at offset 4.
        return (std.gf._Node**)(*(int*)((int)tree + 24) + 4);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //      std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Myheadptr(
    //             std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //                 std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node**) const

    internal static unsafe std.gf._Node** fvc(std.gb* tree)
    {
        // Returns the address of the head node's parent slot at offset 4, the root slot that fvb
        // also returns.
        return (std.gf._Node**)(*(int*)((int)tree + 24) + 4);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //      std::allocator<std::pair<unsigned int const,Character *> >,0> >::const_iterator::operator++(void)

    internal static unsafe std.gb.const_iterator* fve(std.gb.const_iterator* iterator)
    {
        fvq(iterator);
        return iterator;
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //      std::allocator<std::pair<unsigned int const,Character *> >,0> >::const_iterator::_Mycont(void)

    internal static unsafe std.gf._Node* fvf(std.gb.const_iterator* iterator)
    {
        return (std.gf._Node*)*(int*)((int)iterator + 4);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //     std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node::_Isnil(void)

    internal static unsafe sbyte* fvg(std.gf._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 21);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //    std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node::_Left(void)

    internal static unsafe std.gf._Node** fvh(std.gf._Node* _Pnode)
    {
        return (std.gf._Node**)_Pnode;
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //      std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node::_Parent(void)

    internal static unsafe std.gf._Node** fvi(std.gf._Node* _Pnode)
    {
        return (std.gf._Node**)((int)_Pnode + 4);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //       std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node::_Right(void)

    internal static unsafe std.gf._Node** fvj(std.gf._Node* _Pnode)
    {
        return (std.gf._Node**)((int)_Pnode + 8);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //    std::allocator<std::pair<unsigned int const,Character *> >,0> >::value_type::second(void)

    internal static unsafe Character** fvn(std.gd* _Val)
    {
        return (Character**)_Val;
    }
    #endregion

    #region Helper method std::allocator<std::_Tree<std::_Tmap_traits<unsigned int,Character *,
    //     std::less<unsigned int>,std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node>::deallocate(
    //         std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //             std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node*,unsigned int)

    internal static unsafe void fvo(std.gh* allocator, std.gf._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //     std::allocator<std::pair<unsigned int const,Character *> >,0> >::const_iterator::operator++(int)

    internal static unsafe std.gb.const_iterator* fvp(std.gb.const_iterator* iterator)
    {
        fvw(iterator);
        return iterator;
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<unsigned int,Character *,std::less<unsigned int>,
    //    std::allocator<std::pair<unsigned int const,Character *> >,0> >::_Node::_Myhead(void)

    internal static unsafe sbyte* fvr(std.gf._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 20);
    }
    #endregion

    #region Helper method std::allocator<std::pair<unsigned int const,float> >::deallocate(
    //      std::pair<unsigned int const,float>*,unsigned int)

    internal static unsafe void fwi(std.gp* storage)
    {
        delete(*(int*)storage);
    }
    #endregion

    #region Helper method std::allocator<PlayingEffectDefine>::deallocate(PlayingEffectDefine*, unsigned int)

    internal static unsafe void fwn(std.go* allocator, PlayingEffectDefine* _Ptr, uint count)
    {
        delete(_Ptr);
    }
    #endregion

    #region Helper method jc::rm::ResourceManager::GetQuad(std::basic_string<char,std::char_traits<char>,std::allocator<char> >*)

    internal static unsafe JQuad* fxb(GameResourceManager* resourceManager, std.BufferHandle* quadName)
    {
        // duw is created lazily on first use and shared by fxb and fxc, and the resourceManager
        // argument is not used. The 0x1A4 bytes are freed only if construction throws before the
        // pointer is kept.
        if (duw == null)
        {
            var memory = (JResourceManager*)@new(0x1A4);
            var constructed = false;

            JResourceManager* manager;
            try
            {
                if (memory != null)
                    manager = ikm(memory);
                else
                    manager = null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    delete(memory);
            }

            duw = manager;
        }
        // Every call reaches the shared duw manager, whichever GameResourceManager it was called
        // on.
        return ikx(duw, quadName);
    }
    #endregion

    #region Helper method jc::rm::ResourceManager::GetQuad(
    //     std::basic_string<char,std::char_traits<char>,std::allocator<char> >*,float,float,float,float)

    internal static unsafe JQuad* fxc(GameResourceManager* resourceManager, std.BufferHandle* quadName, float x, float y, float width, float height)
    {
        if (duw == null)
        {
            var memory = (JResourceManager*)@new(0x1A4);
            var constructed = false;

            JResourceManager* manager;
            try
            {
                if (memory != null)
                    manager = ikm(memory);
                else
                    manager = null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    delete(memory);
            }

            duw = manager;
        }
        return iky(duw, quadName, x, y, width, height);
    }
    #endregion

    #region Helper method std::allocator<vl::HurtValueItem>::destroy(HurtValueItem*)
    internal static unsafe void fxn(HurtValueItem* item)
    {
        jcl((std.BufferHandle*)item);
    }
    #endregion
    #region Helper method std::allocator<std::_Tree<std::_Tmap_traits<BattleItemUserEffectEntry,
    //       BattleItemUserEffectData *,std::less<BattleItemUserEffectEntry>,
    //          std::allocator<std::pair<BattleItemUserEffectEntry const,
    //             BattleItemUserEffectData *> >,0> >::_Node>::destroy(std::_Tree<std::_Tmap_traits<
    //                 BattleItemUserEffectEntry,BattleItemUserEffectData *,std::less<BattleItemUserEffectEntry>,
    //                     std::allocator<std::pair<BattleItemUserEffectEntry const,
    //                         BattleItemUserEffectData *> >,0> >::_Node*)

    internal static unsafe void fxs(std.gw* storage)
    {
        delete(*(int*)storage);
    }
    #endregion

    #region Helper method std::vector<vl::HurtValueItem,std::allocator<vl::HurtValueItem> >::_Destroy(
    //              vl::HurtValueItem*,vl::HurtValueItem*)

    internal static unsafe void fxu(std.gt* vector, HurtValueItem* _First, HurtValueItem* _Last)
    {
        var item = _First;

        if (_First != _Last)
        {
            do
            {
                jcl((std.BufferHandle*)item);
                // Items are 32 bytes. Only the string part is released through jcl, and the
                // storage stays allocated.
                item = (HurtValueItem*)((int)item + 32);
            }
            while (item != _Last);
        }
    }
    #endregion

    #region Helper method std::vector<vl::HurtValueItem,std::allocator<vl::HurtValueItem> >::_Tidy(void)

    internal static unsafe void fxv(std.gt* vector)
    {
        HurtValueItem* last;
        uint first;

        // The begin, end and capacity pointers are at offsets 12, 16 and 20. The items are
        // destroyed before the block is freed, and all three are zeroed even when the vector was
        // already empty.
        first = *(uint*)((int)vector + 12);
        if (first != 0u)
        {
            last = (HurtValueItem*)*(int*)((int)vector + 16);

            var item = (HurtValueItem*)first;
            if (item != last)
            {
                do
                {
                    jcl((std.BufferHandle*)item);
                    item = (HurtValueItem*)((int)item + 32);
                }
                while (item != last);
            }
            delete(*(int*)((int)vector + 12));
        }

        *(int*)((int)vector + 12) = 0;
        *(int*)((int)vector + 16) = 0;
        *(int*)((int)vector + 20) = 0;
    }
    #endregion

    #region Helper method std::allocator<vl::HurtValueItem>::deallocate(vl::HurtValueItem*,unsigned int)

    internal static unsafe void fxz(std.gv* allocator, HurtValueItem* _Ptr, uint count)
    {
        delete(_Ptr);
    }
    #endregion

    #region Helper method stdext::unchecked_copy_backward<vl::HurtValueItem *,vl::HurtValueItem *>(
    //          vl::HurtValueItem*,vl::HurtValueItem*,vl::HurtValueItem*)

    internal static unsafe HurtValueItem* fyc(HurtValueItem* _First, HurtValueItem* _Last, HurtValueItem* _Dest)
    {
        HurtValueItem* result;
        HurtValueItem* destOffset;
        HurtValueItem* source;

        // Elements are 32 bytes. The count is (last - first) >> 5 and the return value is _Dest
        // plus that many elements. Copying runs front to back, so the destination must not overlap
        // the source ahead of it.
        result = (HurtValueItem*)(((int)_Last - (int)_First >> 5 /* div 32 */) * 32 + (int)_Dest);
        source = _First;

        if (_First != _Last)
        {
            // A single byte offset from each source to its matching destination is kept, so only
            // the source pointer moves.
            destOffset = (HurtValueItem*)((int)_Dest - (int)_First);
            do
            {
                // jcv copies the string part of each item, and the int at offset 28 is copied on
                // its own.
                jcv((std.BufferHandle*)((int)destOffset + (int)source), (std.BufferHandle*)source);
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

    internal static unsafe HurtValueItem* fye(HurtValueItem* _First, HurtValueItem* _Last, HurtValueItem* _Dest)
    {
        HurtValueItem* result;
        HurtValueItem* destOffset;
        HurtValueItem* source;

        // Copies from the back toward the front and returns _Dest minus the count. This order
        // allows the destination to overlap the source from above.
        result = (HurtValueItem*)((int)_Dest - ((int)_Last - (int)_First >> 5 /* div 32 */) * 32);
        source = _Last;

        if (_First != _Last)
        {
            destOffset = (HurtValueItem*)((int)_Dest - (int)_Last);
            do
            {
                source = (HurtValueItem*)((int)source - 32);
                jcv((std.BufferHandle*)((int)destOffset + (int)source), (std.BufferHandle*)source);
                *(int*)((int)destOffset + 28 + (int)source) = *(int*)((int)source + 28);
            }
            while (source != _First);
        }

        return result;
    }
    #endregion

    #region Helper method TiXmlNode child lookup and type conversions
    internal static unsafe TiXmlNode* fyj(TiXmlNode* node, sbyte* _value)
    {
        return jfg( node, _value);
    }

    internal static unsafe TiXmlDocument* fyk(TiXmlNode* node)
    {
        // Every To* conversion in this group returns null, no matter which node is passed.
        return null;
    }

    internal static unsafe TiXmlElement* fyl(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlComment* fym(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlUnknown* fyn(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlText* fyo(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlDeclaration* fyp(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlDocument* jfh(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlElement* jfi(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlComment* jfj(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlUnknown* jfk(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlText* jfl(TiXmlNode* node)
    {
        return null;
    }

    internal static unsafe TiXmlDeclaration* jfm(TiXmlNode* node)
    {
        return null;
    }
    #endregion

    #region Helper method TiXmlText::ToText()
    internal static unsafe TiXmlText* fys(TiXmlText* text)
    {
        return text;
    }

    internal static unsafe TiXmlText* jfn(TiXmlText* text)
    {
        return text;
    }
    #endregion

    #region Helper method TiXmlUnknown::ToUnknown()
    internal static unsafe TiXmlUnknown* fyv(TiXmlUnknown* unknown)
    {
        return unknown;
    }

    internal static unsafe TiXmlUnknown* jfo(TiXmlUnknown* unknown)
    {
        return unknown;
    }
    #endregion

    #region Helper method TiXmlDocument::ToDocument()
    internal static unsafe TiXmlDocument* fyy(TiXmlDocument* document)
    {
        return document;
    }

    internal static unsafe TiXmlDocument* jfp(TiXmlDocument* document)
    {
        return document;
    }
    #endregion

    #region Helper method std::allocator<PhysicalObjectSyncGroup>::deallocate(
    //          PhysicalObjectSyncGroup*,unsigned int)

    internal static unsafe void gag(std.hn* storage)
    {
        delete(*(int*)storage);
    }
    #endregion

    #region Helper method std::allocator<Character *>::deallocate(Character**,unsigned int)

    internal static unsafe void gah(std.hp* storage)
    {
        delete(*(int*)storage);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //      std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Node::_Myhead(void)

    internal static unsafe sbyte* gai(std.fa._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 20);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //       std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Node::_Myval(
    //              std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //                std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Node*)

    internal static unsafe PhysicalObject** gaj(std.fa._Node* _Pnode)
    {
        // Same 12-byte node header as fuy, for the PhysicalObject tree.
        return (PhysicalObject**)((int)_Pnode + 12);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //       std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Erase(
    //          std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //             std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Node*)

    internal static unsafe void gal(std.ew* tree, std.fa._Node* _Rootnode)
    {
        var node = _Rootnode;

        // Same erase pattern as fva, for the float-keyed PhysicalObject tree.
        if (*(byte*)((int)_Rootnode + 21) == 0)
        {
            do
            {
                gal(tree, (std.fa._Node*)*(int*)((int)node + 8));
                node = (std.fa._Node*)*(int*)node;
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

    internal static unsafe std.fa._Node** gao(std.ew* tree)
    {
        return (std.fa._Node**)(*(int*)((int)tree + 24) + 4);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //      std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Myheadptr(
    //         std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //             std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Node**) const

    internal static unsafe std.fa._Node** gap(std.ew* tree)
    {
        return (std.fa._Node**)(*(int*)((int)tree + 24) + 4);
    }
    #endregion

    #region Helper method std::less<unsigned int>::operator()(unsigned int const&,unsigned int const&) const

    internal static unsafe bool gas(std.hk* comparer, PhysicalObject** _Left, PhysicalObject** _Right)
    {
        // The pointers are compared as unsigned addresses.
        return (uint)*_Left < (uint)*_Right;
    }
    #endregion

    #region Helper method std::allocator<std::_Tree<std::_Tmap_traits<float,PhysicalObject *,
    //       std::less<float>,std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Node>::deallocate(
    //          std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //             std::allocator<std::pair<float const,PhysicalObject *> >,0> >::_Node*,unsigned int)

    internal static unsafe void gat(std.hq* allocator, std.fa._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }
    #endregion
    #region Helper method: fill _Count slots with PhysicalObject* _Val

    internal static unsafe PhysicalObject** gav(std.hm* allocator, PhysicalObject** _Ptr, uint _Count, PhysicalObject** _Val)
    {
        uint remaining;
        PhysicalObject** end, slot;

        remaining = _Count;
        slot = _Ptr;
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
        // Returns one slot past the last one filled. When _Count is 0 the pointer is returned
        // unchanged.
        end = (PhysicalObject**)((int)(_Count * 4) + (int)_Ptr);
        return end;
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //        std::allocator<std::pair<float const,PhysicalObject *> >,0> >::const_iterator::_Mycont(void)

    internal static unsafe std.fa._Node* gaw(std.ew.const_iterator* iterator)
    {
        return (std.fa._Node*)*(int*)((int)iterator + 4);
    }
    #endregion

    #region Helper method std::pair<float const,PhysicalObject *>::second(void)
    internal static unsafe PhysicalObject** gaz(std.ex* _Val)
    {
        return (PhysicalObject**)_Val;
    }
    #endregion

    #region Helper method std::allocator<PhysicalObject *>::deallocate(PhysicalObject**,unsigned int)

    internal static unsafe void gba(std.ho* allocator, PhysicalObject** _Ptr, uint count)
    {
        delete(_Ptr);
    }
    #endregion

    #region Helper method std::_Tree<std::_Tmap_traits<float,PhysicalObject *,std::less<float>,
    //      std::allocator<std::pair<float const,PhysicalObject *> >,0> >::const_iterator::operator++(void)

    internal static unsafe std.ew.const_iterator* gbe(std.ew.const_iterator* iterator)
    {
        fkj(iterator);
        return iterator;
    }
    #endregion

    #region Helper method std::_Ucopy<PhysicalObject **,PhysicalObject **>(
    //          PhysicalObject**,PhysicalObject**,PhysicalObject**)

    internal static unsafe PhysicalObject** gbj(std.hm* allocator, PhysicalObject** _First, PhysicalObject** _Last, PhysicalObject** _Ptr)
    {
        // The count is the pointer span divided by 4. memmove_s handles overlap, and a zero count
        // skips the call.
        var count = (uint)((int)_Last - (int)_First >> 2);
        var byteCount = (int)count * 4;
        var end = byteCount + (int)_Ptr;
        if (count > 0u)
            memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
        return (PhysicalObject**)end;
    }
    #endregion

    #region Helper method unchecked_copy_backward<PhysicalObject *>
    //         (PhysicalObject**,PhysicalObject**,PhysicalObject**)

    internal static unsafe PhysicalObject** gbk(PhysicalObject** _First, PhysicalObject** _Last, PhysicalObject** _Dest)
    {
        // The block ends at _Dest and starts at _Dest minus the byte count, and that start is
        // returned.
        var count = ((int)_Last - (int)_First >> 2);
        var byteCount = count * 4;
        var start = (PhysicalObject**)((int)_Dest - byteCount);
        if (count > 0)
            memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
        return start;
    }
    #endregion

    #region Helper method Player::GetPinchCharacter(void)

    internal static unsafe Character* gbr(Player* player)
    {
        int step, count, index;
        Character* result;

        result = null;
        step = 1;
        // The member count is at offset 104 and the Character pointers begin at offset 40, 4 bytes
        // apart. A count below 1 returns null without probing.
        count = *(int*)((int)player + 104);
        if (1 <= count)
        {
            var startIndex = (int*)((int)player + 108);
            do
            {
                // The search starts just after the index stored at offset 108 and wraps modulo the
                // member count. The stored index itself is tested last, when step equals count.
                index = (step + *startIndex) % count;
                if (gbu(player, *((int*)((int)player + 4 * index + 40))))
                {
                    result = (Character*)*((int*)((int)player + 4 * index + 40));
                    break;
                }

                ++step;
                // The count is read again on each pass, so the loop bound follows any change made
                // during the gbu call.
                count = *(int*)((int)player + 104);
            } while (step <= count);
        }
        return result;
    }
    #endregion

    #region Helper method Player::IsBattlePartenPhaseType(void)const

    internal static unsafe bool gby(Player* player)
    {
        bool isBattlePhase;
        // Only phase values 0 and 1 count as the battle phase.
        var phase = *(int*)((int)player + 8);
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

    internal static unsafe void gca(Player* player, std.cv* characterSyncInfoArray, int* currentIndex)
    {
        Player* slot;
        uint index;
        int characterIndex = 0;

        if (0 < *(int*)((int)player + 104))
        {
            var arrayEnd = (uint*)((int)characterSyncInfoArray + 16);
            slot = (Player*)((int)player + 40);
            do
            {
                var character = *(int*)slot;
                index = (uint)*currentIndex;
                // The index is checked against the element count, which is the byte span between
                // the pointers at offsets 16 and 12 divided by 48. An out-of-range index raises
                // the invalid-parameter handler before any write.
                if (index >= (uint)((*(int*)arrayEnd - *(int*)((int)characterSyncInfoArray + 12)) / 48))
                    _invalid_parameter_noinfo();

                fsu(character, (int)(index * 48) + *(int*)((int)characterSyncInfoArray + 12));
                *currentIndex = *currentIndex + 1;
                ++characterIndex;
                slot = (Player*)((int)slot + 4);
            }
            while (characterIndex < *(int*)((int)player + 104));
        }
    }
    #endregion

    #region Helper method Player::SerializePlayerSyncData(PlayerSyncInfo_Array*,int*)

    internal static unsafe void gcb(Player* player, std.cw* playerSyncInfoArray, int* currentIndex)
    {
        uint index, remaining;
        PlayerSyncInfo* source;
        Player* destination;
        PlayerSyncInfo* info;

        index = *(uint*)(currentIndex);
        // Each element is 60 bytes, which is one leading int plus 14 ints.
        if (index >= (uint)((*(int*)((int)playerSyncInfoArray + 16) - *(int*)((int)playerSyncInfoArray + 12)) / 60))
        {
            _invalid_parameter_noinfo();
        }

        info = (PlayerSyncInfo*)((int)index * 60 + *(int*)((int)playerSyncInfoArray + 12));
        *(int*)((int)player + 112) = *(int*)info;

        source = (PlayerSyncInfo*)((int)info + 4);
        destination = (Player*)((int)player + 116);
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
    internal static unsafe Character* gcd(Player* player, float x, float y, float width, float height, Character* exceptCharacter)
    {
        Player* slot;
        int characterIndex = 0;

        if (0 < *(int*)((int)player + 104))
        {
            slot = (Player*)((int)player + 40);
            do
            {
                var character = (Character*)*(int*)slot;
                // Returns the first member, in slot order, that fsy accepts for the given
                // rectangle. exceptCharacter is skipped even when it matches, and null is returned
                // when nothing matches.
                if (fsy(character, x, y, width, height)
                    && character != exceptCharacter)
                {
                    return character;
                }

                ++characterIndex;
                slot = (Player*)((int)slot + 4);
            } while (characterIndex < *(int*)((int)player + 104));
        }

        return null;
    }
    #endregion

    #region Helper method Player::SearchCharacterDeadCount(void)const

    internal static unsafe int gci(Player* player)
    {
        uint remaining;
        Player* slot;
        int deadCount = 0;
        Character* character;
        int count = *(int*)((int)player + 104);

        if (0 < count)
        {
            slot = (Player*)((int)player + 40);
            // The count is read once before the loop, so members added during the loop are not
            // visited.
            remaining = (uint)count;
            do
            {
                character = (Character*)*(int*)slot;
                // A member is counted only when the float at offset 120 is positive and the flag
                // byte at offset 217 is set. Both conditions must hold.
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

    internal static unsafe std.hv* gcn(std.bn* vector, std.hv* result)
    {
        CharacterInfo* last;

        last = (CharacterInfo*)*(int*)((int)vector + 16);

        *(int*)result = 0;
        // Checks that the first pointer (offset 12) does not lie past the last pointer (offset
        // 16). The result word is zeroed first so that it is valid when the handler returns.
        if ((uint)*(int*)((int)vector + 12) > (uint)last)
            _invalid_parameter_noinfo();

        *(int*)result = *(int*)vector;
        *(int*)((int)result + 4) = (int)last;

        return result;
    }
    #endregion

    #region Helper method: fill _Count slots with Character* _Val

    internal static unsafe Character** gcr(std.hu* allocator, Character** _Ptr, uint _Count, Character** _Val)
    {
        uint remaining;
        Character** end, slot;
        
        remaining = _Count;
        slot = _Ptr;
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
        
        // Same fill as gav. The end pointer is one slot past the last slot written.
        end = (Character**)((int)(_Count * 4) + (int)_Ptr);
        return end;
    }
    #endregion

    #region Helper method: begin iterator of a CharacterInfo vector

    internal static unsafe std.hv* gcs(std.bn* vector, std.hv* result)
    {
        // Same ordering check as gcn before a begin iterator is built.
        CharacterInfo* first = (CharacterInfo*)*(int*)((int)vector + 12);

        *(int*)result = 0;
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
    internal static unsafe void gcv(std.bo* allocator, CharacterInfo* _Ptr, uint count)
    {
        delete(_Ptr);
    }
    #endregion

    #region Helper method std::allocator<Character *>::deallocate(Character **,unsigned int)
    internal static unsafe void gcz(std.hz* allocator, Character** _Ptr, uint count)
    {
        delete(_Ptr);
    }
    #endregion

    #region Helper method std::_Ucopy<Character**,Character**>(
    //         Character**, Character**, Character**)

    internal static unsafe Character** gdf(std.hu* allocator, Character** _First, Character** _Last, Character** _Ptr)
    {
        // Same copy as gbj, for Character pointers.
        var count = (uint)((int)_Last - (int)_First >> 2);
        var byteCount = (int)count * 4;
        var end = byteCount + (int)_Ptr;
        if (count > 0u)
            memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
        return (Character**)end;
    }
    #endregion

    #region Helper method unchecked_copy_backward<Character**,Character**>(
    //        Character**,Character**,Character**)

    internal static unsafe Character** gdg(Character** _First, Character** _Last, Character** _Dest)
    {
        int byteCount;
        // Same backward copy as gbk, for Character pointers.
        int count = (int)((int)_Last - (int)_First >> 2);
        byteCount = count * 4;
        var start = (Character**)((int)_Dest - byteCount);
        if (count > 0)
            memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
        return start;
    }
    #endregion

    #region Helper method TiXmlVisitor::VisitEnter(const TiXmlDocument &doc)

    internal static unsafe bool gdl(TiXmlVisitor* visitor, TiXmlDocument* document)
    {
        // Every visitor hook here returns true, so a traversal continues into all nodes.
        return true;
    }
    #endregion

    #region Helper method TiXmlVisitor::VisitExit(TiXmlDocument const&)

    internal static unsafe bool gdm(TiXmlVisitor* visitor, TiXmlDocument* document)
    {
        return true;
    }
    #endregion

    #region Helper method TiXmlVisitor::VisitEnter(TiXmlElement const&, TiXmlAttribute const*)

    internal static unsafe bool gdl(TiXmlVisitor* visitor, TiXmlElement* element, TiXmlAttribute* firstAttribute)
    {
        return true;
    }
    #endregion

    #region Helper method TiXmlVisitor::VisitExit(TiXmlElement const&)

    internal static unsafe bool gdm(TiXmlVisitor* visitor, TiXmlElement* element)
    {
        return true;
    }
    #endregion

    #region Helper method TiXmlVisitor::Visit(TiXmlDeclaration const&)

    internal static unsafe bool gdn(TiXmlVisitor* visitor, TiXmlDeclaration* declaration)
    {
        return true;
    }
    #endregion

    #region Helper method TiXmlVisitor::Visit(const TiXmlText &text)

    internal static unsafe bool gdn(TiXmlVisitor* visitor, TiXmlText* text)
    {
        return true;
    }
    #endregion

    #region Helper method TiXmlVisitor::Visit(const TiXmlComment &comment)

    internal static unsafe bool gdn(TiXmlVisitor* visitor, TiXmlComment* comment)
    {
        return true;
    }
    #endregion

    #region Helper method TiXmlVisitor::Visit(TiXmlUnknown const&)

    internal static unsafe bool gdn(TiXmlVisitor* visitor, TiXmlUnknown* unknown)
    {
        return true;
    }
    #endregion

    #region Helper method TiXmlNode::FirstChild(void)const

    internal static unsafe TiXmlNode* fyj(TiXmlNode* node)
    {
        // The first child link is at offset 24 and the last child link is at offset 28.
        return (TiXmlNode*)*(int*)((int)node + 24);
    }
    #endregion

    #region Helper method TiXmlNode::LastChild(void)const

    internal static unsafe TiXmlNode* gdp(TiXmlNode* node)
    {
        return (TiXmlNode*)*(int*)((int)node + 28);
    }
    #endregion

    #region Helper method: list const_iterator operator!=

    internal static unsafe bool gfd(std.ic* iterator, std.ic* _Right)
    {
        uint container = *(uint*)iterator;
        // Same container check as fuw, but the result is inequality of the node pointers.
        if (container == 0u || container != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((int)iterator + 4) != *(int*)((int)_Right + 4);
    }
    #endregion

    #region Helper method: list const_iterator operator!=

    internal static unsafe bool gfg(std.ib* iterator, std.ib* _Right)
    {
        uint container = *(uint*)iterator;
        // Same container check and inequality test as gfd, for the other list iterator type.
        if (container == 0u || container != *(uint*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((int)iterator + 4) != *(int*)((int)_Right + 4);
    }
    #endregion

}
