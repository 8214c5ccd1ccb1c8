internal partial class Module1
{
/// <summary>
/// Reads each iterator's _Mydata as the container it belongs to. If the left iterator has no
/// container, or the two belong to different containers, it calls _invalid_parameter_noinfo. The
/// result then compares only the element pointers, so it is true when the two iterators sit at
/// different positions.
/// </summary>
internal static unsafe bool HsIteratorsDiffer(std.hs* iterator, std.hs* _Right)
{
uint  container;
 int  hasContainer;
container = (uint)((int)iterator->_Mydata);
if (container == 0) {
hasContainer = 0;
} else {
hasContainer = 1;
}if (hasContainer == 0 || container != (uint)((int)_Right->_Mydata))
{
_invalid_parameter_noinfo();
}return iterator->_Myptr != _Right->_Myptr;
}
/// <summary>
/// Releases the block held in the storage's _Ptr. The two FreeProxy helpers below and the three
/// near BaseButtonPointerVector follow the same pattern.
/// </summary>
internal static unsafe void CharacterInfoVector_FreeProxy(std.CharacterInfoVectorAuxBase* storage)
{
delete((void*)storage->_Ptr);
}
internal static unsafe void BrickInfoVector_FreeProxy(std.BrickInfoVectorAuxBase* storage)
{
delete((void*)storage->_Ptr);
}
internal static unsafe void PlayerInfoPointerVector_FreeProxy(std.PlayerInfoPointerVectorAuxBase* storage)
{
delete((void*)storage->_Ptr);
}
/// <summary>
/// Writes the 4-byte pointer held at _Val into _Count consecutive slots starting at _Ptr. It
/// returns the slot just past the last one written, _Ptr + _Count*4. For example, _Count 3 fills
/// slots 0–2 and returns _Ptr+12. With _Count 0 nothing is written and _Ptr comes back unchanged.
/// </summary>
internal static unsafe global::PlayerInfo** PlayerInfoPointerVector_Fill(std.PlayerInfoPointerVector* vector, global::PlayerInfo** _Ptr, uint _Count, global::PlayerInfo** _Val)
{
global::PlayerInfo** _Result;
uint _Oldcount=_Count;
_Result = _Ptr;
if(0U<_Count)
{
do
{
*(int*)_Result = *(int*)_Val;
 _Oldcount--;
// Each step moves forward 4 bytes, which is one 32-bit pointer slot.
_Result = (global::PlayerInfo**)((int)_Result+4);
} while (0U<_Oldcount);
}return (global::PlayerInfo**)((int)((uint)(_Count*4))+(int)_Ptr);
}
internal static unsafe void BrickInfoVector_Deallocate(std.BrickInfoAllocator* allocator, global::BrickInfo* _Ptr, uint count)
{
delete((void*)_Ptr);
}
internal static unsafe void PlayerInfoPointerVector_Deallocate(std.PlayerInfoPointerAllocator* allocator, global::PlayerInfo** _Ptr, uint count)
{
delete((void*)_Ptr);
}
/// <summary>
/// Counts the pointers in [_First, _Last) by shifting the byte distance right by 2. For example, 12
/// bytes gives 3 pointers. It copies that many bytes to _Ptr with memmove_s and returns _Ptr plus
/// the byte count, which is the end of the copied block. An empty range makes no call and returns
/// _Ptr.
/// </summary>
internal static unsafe global::PlayerInfo** PlayerInfoPointerVector_CopyUninitialized(std.PlayerInfoPointerVector* vector, global::PlayerInfo** _First, global::PlayerInfo** _Last, global::PlayerInfo** _Ptr)
{
int _Count_bytes;
uint _Count;
_Count = ((uint)((int)_Last-(int)_First)>>2);
_Count_bytes = (int)(_Count*4);
int _Ptr2 = _Count_bytes+(int)_Ptr;
if(0U<_Count)
{
memmove_s((void*)_Ptr,(uint)(_Count_bytes),(void*)_First,(uint)(_Count_bytes));
}return (global::PlayerInfo**)(_Ptr2);
}
/// <summary>
/// Copies [_First, _Last) so that the copy ends exactly at _Dest, and returns the new start, _Dest
/// minus the byte count. For example, 2 pointers (8 bytes) land at _Dest-8 through _Dest-1. Because
/// memmove_s is used, the source and destination may overlap.
/// </summary>
internal static unsafe global::PlayerInfo** CopyPlayerInfoPointersBackward(global::PlayerInfo** _First, global::PlayerInfo** _Last, global::PlayerInfo** _Dest)
{
int _Count_bytes;
global::PlayerInfo** _Result;
int _Count;
_Count = (int)((uint)((int)((int)_Last-(int)_First))>>2);
_Count_bytes = _Count*4;
_Result = (global::PlayerInfo**)((int)_Dest-_Count_bytes);
if(0<_Count)
{
memmove_s((void*)_Result,(uint)(_Count_bytes),(void*)_First,(uint)(_Count_bytes));
}return _Result;
}
/// <summary>
/// Picks the checked or unchecked quad from mIsChecked. It draws only when that quad is non-null
/// and the button is visible, so a missing quad for the current state draws nothing.
/// </summary>
internal static unsafe void RadioButton_Render(global::RadioButton* radioButton, global::JRenderer* renderer)
{
global::JQuad* quad;
if (radioButton->mIsChecked)
{
quad = radioButton->mCheckedQuad;
}
else {
quad = radioButton->mUncheckedQuad;
}if ((((int)quad)!=0) && radioButton->isVisible)
{
JRenderer_RenderQuad(renderer,quad,radioButton->mX,radioButton->mY,0.0F,1.0F,1.0F);
}
}
internal static unsafe HandleResultType RadioButton_OnTouchDown(global::RadioButton* radioButton, global::JTouch* touch)
{
// Any result other than Handled from the base button is reported as NotHandled.
if (BaseButton_HandleTouchDown((global::BaseButton*)radioButton,touch)!=HandleResultType.Handled)
{
return HandleResultType.NotHandled;
}
return HandleResultType.Handled;
}
/// <summary>
/// Draws the bar quad at the widget origin first. The thumb is then drawn over it, offset along a
/// single axis by the value's pixel position. A mode other than SM_VERTICAL or SM_HORIZONTAL draws
/// no thumb.
/// </summary>
internal static unsafe void ScrollBar_Render(global::ScrollBar* scrollBar, global::JRenderer* renderer)
{
global::JQuad* quad;
global::JQuad* thumbQuad;
float thumbPosition;
quad = scrollBar->mBar;
if ((((int)quad)!=0) && scrollBar->isVisible)
{
JRenderer_RenderQuad(renderer,quad,scrollBar->mX,scrollBar->mY,0.0F,1.0F,1.0F);
}
if (scrollBar->isVisible)
{
thumbQuad = scrollBar->mThumb;
if (thumbQuad!=null)
{
thumbPosition = ScrollBar_ValueToPosition(scrollBar,scrollBar->mValue);
switch(scrollBar->mMode)
{
case global::ScrollMode.SM_VERTICAL:
{
JRenderer_RenderQuad(renderer,thumbQuad,scrollBar->mX,(float)((double)scrollBar->mY+(double)thumbPosition),0.0F,1.0F,1.0F);
break;
}
case global::ScrollMode.SM_HORIZONTAL:
{
JRenderer_RenderQuad(renderer,thumbQuad,(float)((double)scrollBar->mX+(double)thumbPosition),scrollBar->mY,0.0F,1.0F,1.0F);
break;
}
}
}
}
}
/// <summary>
/// The value follows the touch only when the base button accepts the press. A press it rejects
/// leaves the value unchanged and returns NotHandled.
/// </summary>
internal static unsafe HandleResultType ScrollBar_OnTouchDown(global::ScrollBar* scrollBar, global::JTouch* touch)
{
if (BaseButton_HandleTouchDown((global::BaseButton*)scrollBar,touch)==HandleResultType.Handled)
{
ScrollBar_SetValueFromTouch(scrollBar,touch->mX,touch->mY);
return HandleResultType.Handled;
}
else {
return HandleResultType.NotHandled;
}
}
/// <summary>
/// Unlike touch-down, move and up update the value with no hit test and always report Handled.
/// </summary>
internal static unsafe HandleResultType ScrollBar_OnTouchMove(global::ScrollBar* scrollBar, global::JTouch* touch)
{
ScrollBar_SetValueFromTouch(scrollBar,touch->mX,touch->mY);
return HandleResultType.Handled;
}
internal static unsafe HandleResultType ScrollBar_OnTouchUp(global::ScrollBar* scrollBar, global::JTouch* touch)
{
ScrollBar_SetValueFromTouch(scrollBar,touch->mX,touch->mY);
return HandleResultType.Handled;
}
/// <summary>
/// Maps a pixel offset along the track to a value with value =
/// posi/(mScrollHeight-mThumbHeight)*(mMaxValue-mMinValue)+mMinValue, then clamps it to [mMinValue,
/// mMaxValue]. For example, with track 200, thumb 40 and range 0–100, posi 80 gives 80/160*100 =
/// 50, and posi -10 gives -6.25, which is clamped to 0.
/// </summary>
internal static unsafe float ScrollBar_PositionToValue(global::ScrollBar* scrollBar, float posi)
{
float result;
result = (float)((float)(posi/((double)scrollBar->mScrollHeight-(double)scrollBar->mThumbHeight))*((double)scrollBar->mMaxValue-(double)scrollBar->mMinValue)+scrollBar->mMinValue);
// If mScrollHeight equals mThumbHeight the division is by zero. A posi of 0 then yields NaN, which
// fails both comparisons and is returned as is, while a positive posi becomes infinity and is
// clamped to the bound.
if ((double)result<(double)scrollBar->mMinValue)
{
result = scrollBar->mMinValue;
}
if ((double)result>(double)scrollBar->mMaxValue)
{
result = scrollBar->mMaxValue;
}
return result;
}
/// <summary>
/// Inverse of ScrollBar_PositionToValue, computed from the bar's mValue:
/// (mValue-mMinValue)/(mMaxValue-mMinValue)*(mScrollHeight-mThumbHeight). With the numbers above, a
/// value of 50 gives 0.5*160 = 80 pixels.
/// </summary>
internal static unsafe float ScrollBar_ValueToPosition(global::ScrollBar* scrollBar, float v)
{
return (float)((float)(((double)scrollBar->mValue-(double)scrollBar->mMinValue)/((double)scrollBar->mMaxValue-(double)scrollBar->mMinValue))*((double)scrollBar->mScrollHeight-(double)scrollBar->mThumbHeight));
}
/// <summary>
/// The WeaponBase getters that follow each return one field unchanged.
/// </summary>
internal static unsafe global::AimType WeaponBase_GetAimType(global::WeaponBase* weapon)
{
return weapon->mAimType;
}
internal static unsafe int WeaponBase_GetNumBullet(global::WeaponBase* weapon)
{
return weapon->mNumBullet;
}
internal static unsafe float WeaponBase_GetReloadTime(global::WeaponBase* weapon)
{
return weapon->mReloadTime;
}
internal static unsafe float WeaponBase_GetWaitTimeAfterAttack(global::WeaponBase* weapon)
{
return weapon->mWaitTimeAfterAttack;
}
internal static unsafe float WeaponBase_GetWaitTimeBeforeRepeat(global::WeaponBase* weapon)
{
return weapon->mWaitTimeBeforeRepeat;
}
internal static unsafe float WeaponBase_GetRepeatDelay(global::WeaponBase* weapon)
{
return weapon->mRepeatDelay;
}
internal static unsafe int WeaponBase_GetFreeMaxAmmo(global::WeaponBase* weapon)
{
return weapon->mFreeMaxAmmo;
}
internal static unsafe int WeaponBase_GetFreeInitAmmo(global::WeaponBase* weapon)
{
return weapon->mFreeInitAmmo;
}
internal static unsafe global::SoundType WeaponBase_GetFireSound(global::WeaponBase* weapon)
{
return weapon->mFireSound;
}
internal static unsafe global::SoundType WeaponBase_GetReloadSound(global::WeaponBase* weapon)
{
return weapon->mReloadSound;
}
internal static unsafe int WeaponBase_GetTickTime(global::WeaponBase* weapon)
{
return weapon->mTickTime;
}
/// <summary>
/// Fills the caller-supplied iterator with the map's head node and proxy and returns that same
/// iterator. In this tree layout the head node acts as the end position.
/// </summary>
internal static unsafe std.StringIntMap.iterator* StringIntMap_End(std.StringIntMap* map, std.StringIntMap.iterator* b)
{
b->_Myptr=map->_Myhead;
b->_Ptr=map->_Myproxy;
return b;
}
/// <summary>
/// Only the string part of the pair is destroyed; the int needs no cleanup.
/// </summary>
internal static unsafe void StringIntPair_Destruct(std.StringIntPair* pair)
{
StringDestruct(&pair->_Myval);
}
internal static unsafe void StringIntMap_FreeProxy(std.StringIntMapAuxBase* storage)
{
delete((void*)storage->_Ptr);
}
/// <summary>
/// The node's _Myval begins with the key string, so its address serves as the key's address.
/// StringIntPair_Key relies on the same layout for a bare pair.
/// </summary>
internal static unsafe std.basic_string* StringIntMapNode_Key(std.StringIntMapNodeBase._Node* _Pnode)
{
return (std.basic_string*)&_Pnode->_Myval;
}
internal static unsafe bool StringLess_Compare(std.StringLessPredicate* comparer, std.basic_string* _Left, std.basic_string* _Right)
{
return StringLess(_Left,_Right);
}
internal static unsafe bool StringIntMapIterator_Equals(std.StringIntMap.const_iterator* iterator, std.StringIntMap.const_iterator* _Right)
{
uint  container;
 int  hasContainer;
// Same container check as HsIteratorsDiffer, applied to tree iterators before testing equality.
container = (uint)(iterator->_Ptr);
if (container == 0) {
hasContainer = 0;
} else {
hasContainer = 1;
}if (hasContainer == 0 || container != (uint)(_Right->_Ptr))
{
_invalid_parameter_noinfo();
}return iterator->_Myptr == _Right->_Myptr;
}
internal static unsafe std.StringIntMapNodeBase._Node* StringIntMapIterator_Node(std.StringIntMap.const_iterator* iterator)
{
return iterator->_Myptr;
}
internal static unsafe sbyte* StringIntMapNode_IsNil(std.StringIntMapNodeBase._Node* _Pnode)
{
return &_Pnode->mIsNil;
}
/// <summary>
/// The left-child link is the first field of the node, so the node pointer itself is cast to the
/// link's address.
/// </summary>
internal static unsafe std.StringIntMapNodeBase._Node** StringIntMapNode_Left(std.StringIntMapNodeBase._Node* _Pnode)
{
return (std.StringIntMapNodeBase._Node**)_Pnode;
}
internal static unsafe std.StringIntMapNodeBase._Node** StringIntMapNode_Parent(std.StringIntMapNodeBase._Node* _Pnode)
{
return (std.StringIntMapNodeBase._Node**)&_Pnode->_Parent;
}
internal static unsafe std.StringIntMapNodeBase._Node** StringIntMapNode_Right(std.StringIntMapNodeBase._Node* _Pnode)
{
return (std.StringIntMapNodeBase._Node**)&_Pnode->_Right;
}
/// <summary>
/// The head node's _Right holds the rightmost node and its _Parent holds the root, as
/// StringIntMap_Root below reads.
/// </summary>
internal static unsafe std.StringIntMapNodeBase._Node** StringIntMap_Rightmost(std.StringIntMap* map)
{
return (std.StringIntMapNodeBase._Node**)&map->_Myhead->_Right;
}
internal static unsafe std.basic_string* StringIntPair_Key(std.StringIntPair* _Val)
{
return (std.basic_string*)_Val;
}
internal static unsafe void StringIntMap_Deallocate(std.StringIntMapNodeAllocator* allocator, std.StringIntMapNodeBase._Node* _Ptr, uint count)
{
delete((void*)_Ptr);
}
internal static unsafe std.StringIntMap.const_iterator* StringIntMapIterator_PreIncrement(std.StringIntMap.const_iterator* iterator)
{
StringIntMapIterator_Inc(iterator);
return iterator;
}
internal static unsafe std.StringIntMap.const_iterator* StringIntMapIterator_PreDecrement(std.StringIntMap.const_iterator* iterator)
{
StringIntMapIterator_Dec(iterator);
return iterator;
}
/// <summary>
/// Returns the address of the byte at offset 44 within the node.
/// </summary>
internal static unsafe sbyte* StringIntMapNode_Color(std.StringIntMapNodeBase._Node* _Pnode)
{
return (sbyte*)((int)_Pnode+44);
}
internal static unsafe std.StringIntMapNodeBase._Node** StringIntMap_Root(std.StringIntMap* map)
{
return (std.StringIntMapNodeBase._Node**)&map->_Myhead->_Parent;
}
/// <summary>
/// Frees a whole subtree. It recurses into each right child and walks the left spine in a loop, so
/// recursion depth grows only with right links. It stops at nil sentinel nodes, which are never
/// destroyed. It touches only the nodes, not the map's head or any stored count.
/// </summary>
internal static unsafe void StringIntMap_EraseSubtree(std.StringIntMap* map, std.StringIntMapNodeBase._Node* _Rootnode)
{
std.StringIntMapNodeBase._Node* _Pnode;
_Pnode = _Rootnode;
if ((byte)(_Rootnode->mIsNil) == 0)
{
do
{
StringIntMap_EraseSubtree(map,_Rootnode->_Right);
// The left link is read before the node is deleted, because the node's memory cannot be read
// afterwards.
_Pnode = _Pnode->_Left;
StringDestruct((std.basic_string*)&_Rootnode->_Myval);
delete((void*)_Rootnode);
_Rootnode = _Pnode;
} while ((byte)(_Pnode->mIsNil) == 0);
}
}
/// <summary>
/// Destroys the key string in place without freeing the node, which is released separately through
/// StringIntMap_Deallocate.
/// </summary>
internal static unsafe void StringIntMap_DestroyNodeValue(std.StringIntMapNodeAllocator* allocator, std.StringIntMapNodeBase._Node* _Ptr)
{
StringDestruct((std.basic_string*)&_Ptr->_Myval);
}
internal static unsafe void DialogBase_Release(global::DialogBase* dialog)
{
ViewBase_Release((global::ViewBase*)dialog);
}
internal static unsafe void DialogBase_Update(global::DialogBase* dialog, float dt)
{
ViewBase_Update((global::ViewBase*)dialog,dt);
}
/// <summary>
/// Frees the element buffer without destroying elements or resetting the vector's pointers.
/// </summary>
internal static unsafe void FreeVectorBuffer(std.jw* vector)
{
delete((void*)vector->_Myfirst);
}
/// <summary>
/// Destroys every string from _Myfirst to _Mylast, stepping 28 bytes per element, and then frees
/// the buffer. All three pointers are zeroed even when there was no buffer, leaving the vector
/// empty.
/// </summary>
internal static unsafe void StringVector_Tidy(std.StringVector* vector)
{
std.basic_string* _Pnode;
std.basic_string* _Last;
uint _Ptr;
_Ptr = vector->_Myfirst;
if(0U!=_Ptr)
{
_Last = (std.basic_string*)vector->_Mylast;
_Pnode = (std.basic_string*)_Ptr;
if ((int)_Pnode!=(int)_Last)
{
do
{
StringDestruct(_Pnode);
_Pnode = (std.basic_string*)((int)_Pnode+28);
} while ((int)_Pnode!=(int)_Last);
}delete((void*)vector->_Myfirst);
}vector->_Myfirst = 0;
vector->_Mylast = 0;
vector->_Myend = 0;
}
internal static unsafe void StringVector_Deallocate(std.StringAllocator* allocator, std.basic_string* _Ptr, uint count)
{
delete((void*)_Ptr);
}
/// <summary>
/// Destroys the strings in [_First, _Last) in order without freeing their storage. An empty range
/// does nothing.
/// </summary>
internal static unsafe void StringVector_Destroy(std.StringVector* vector, std.basic_string* _First, std.basic_string* _Last)
{
std.basic_string* _Pnode;
_Pnode = _First;
if ((int)_First!=(int)_Last)
{
do
{
StringDestruct(_Pnode);
_Pnode = (std.basic_string*)((int)_Pnode+28);
} while ((int)_Pnode!=(int)_Last);
}
}
/// <summary>
/// Copy-assigns [_First, _Last) so that the copies end at _Dest, working from the last element
/// back. The destination slots must already hold constructed strings. The backward order lets the
/// destination overlap the upper part of the source when elements shift toward higher addresses.
/// </summary>
internal static unsafe std.basic_string* CopyStringsBackward(std.basic_string* _First, std.basic_string* _Last, std.basic_string* _Dest)
{
std.basic_string* _Result;
std.basic_string* _Fnext;
std.basic_string* _Fprev;
_Result = (std.basic_string*)((int)_Dest-((uint)((int)((int)_Last-(int)_First))/28*28));
_Fnext = _Last;
if ((int)_First!=(int)_Last)
{
// _Fprev holds the distance _Dest-_Last, so _Fprev+_Fnext is the matching target slot. For 2
// strings (56 bytes), the last string goes to _Dest-28 and the first to _Dest-56, which is the
// returned _Result.
_Fprev = (std.basic_string*)((int)_Dest-(int)_Last);
do
{
_Fnext = (std.basic_string*)((int)_Fnext-28);
StringCopyAssign((std.basic_string*)((int)_Fprev+(int)_Fnext),_Fnext);
} while ((int)_Fnext!=(int)_First);
}return _Result;
}
/// <summary>
/// Copy-constructs _Val into the slot when _Ptr is non-null. If the copy throws, _Constructed stays
/// false, and the finally block releases the slot with the two-argument delete before the exception
/// propagates.
/// </summary>
internal static unsafe void StringVector_ConstructElement(std.StringAllocator* allocator, std.basic_string* _Ptr, std.basic_string* _Val)
{
std.basic_string* _Cleanup;
 void*  _Second;
_Second = _Ptr;
_Cleanup = _Ptr;
bool  _Constructed = false;
try{
if (_Ptr!=null)
{
StringCopyConstruct(_Ptr,_Val);
}
_Constructed = true;
} finally {
if (!_Constructed) {
delete((void*)_Cleanup,_Second);
}}
}
internal static unsafe bool Editor_Init(global::Editor* editor)
{
// The editor's own setup runs only after the base view initialises. The select mode is set before
// the grid points are passed to Editor_LoadGridPoints.
if (ViewBase_Init((global::ViewBase*)editor))
{
Editor_InitCamera(editor);
Editor_CreateModeButtons(editor);
Editor_SetEditMode(editor,global::EditMode.kEM_SELECT);
Editor_ClearLevel(editor);
Editor_LoadGridPoints(editor,StringCStr((std.basic_string*)&editor->mEditGridPoints));
Editor_ResetGesture(editor);
return true;
}
else {
return false;
}
}
internal static unsafe void Editor_Render(global::Editor* editor)
{
global::JRenderer* renderer;
renderer = GetRenderer();
// The projection is reset first, so the background fill covers the 480x320 screen in unscaled
// coordinates.
ResetScreenProjection(renderer);
JRenderer_Flush(renderer);
glColor4f(0.7921569F,0.8392157F,0.89411765F,1.0F);
JRenderer_FillRect(renderer,0,0,480,320);
JRenderer_Flush(renderer);
// The colour is set back to white between flushes before any level content is drawn.
glColor4f(1.0F,1.0F,1.0F,1.0F);
JRenderer_Flush(renderer);
ApplyScreenScale(renderer,editor->mCameraRatio);
// Applies the camera by translating x by mRoundedScreenWidth-mOffsetWidth and y by the negated
// mRoundedScreenHeight-mOffsetHeight, on top of the mCameraRatio scale. Later draws land over
// earlier ones, so characters appear above bricks and the checkpoint columns above both.
glTranslatef((float)((double)editor->mCamera.mRoundedScreenWidth-(double)editor->mCamera.mOffsetWidth),-(float)((double)editor->mCamera.mRoundedScreenHeight-(double)editor->mCamera.mOffsetHeight),0.0F);
Editor_RenderEditArea(editor,renderer);
Editor_RenderBricks(editor,renderer);
Editor_RenderCharacters(editor,renderer);
if (editor->mDragging)
{
Editor_RenderDragPreview(editor,renderer);
}
Editor_RenderCheckPointColumns(editor,renderer);
// The transform is reset before Editor_RenderModeButtons, so the overlay is drawn without the camera scale or offset.
ResetScreenProjection(renderer);
Editor_RenderModeButtons(editor,renderer);
if (editor->mSelecting)
{
Editor_RenderSelection(editor,renderer);
}
}
internal static unsafe void Editor_OnTouchDown(global::Editor* editor, float x, float y)
{
float  ix;
float  iy;
// While a selection is active, a press only updates the selection; no button lookup or editing
// happens.
if (editor->mSelecting)
{
Editor_UpdateSelection(editor,x,y);
}
else {
global::BaseButton* button;
button = Editor_FindButtonAt(editor,x,y);
// mSelectedButton is overwritten on every non-selecting press, so a press that hits no button
// clears it to null.
editor->mSelectedButton = button;
if (button==null)
{
// Converts screen coordinates to level units: (x-mRoundedScreenWidth)/mRatio+mOffsetWidth, then
// divided by 100. For example, x 340 with rounded width 240, ratio 0.5 and offset 0 gives
// (100/0.5)/100 = 2.0. Editor_SelectAt then scales that by 100/32 to 6.25 and snaps it to column
// 6.
ix = (float)((((double)x-(double)editor->mCamera.mRoundedScreenWidth)/editor->mCamera.mRatio+editor->mCamera.mOffsetWidth)/100.0);
iy = (float)((((double)y-(double)editor->mCamera.mRoundedScreenHeight)/editor->mCamera.mRatio+editor->mCamera.mOffsetHeight)/100.0);
editor->mInitMoveX = x;
editor->mInitMoveY = y;
// mIsMove is set only for presses that miss every button, so Editor_OnTouchMove acts only on drags
// that start in the level area. mIsScale starts false here.
editor->mIsMove = true;
editor->mIsScale = false;
// Mode 0 has no case here, so a press in that mode only records the start point for panning in
// Editor_OnTouchMove. Modes 12 and 13 place characters on press only; dragging does not repeat them.
switch(editor->mSelectedMode)
{
case 1:
{
Editor_SelectAt(editor,ix,iy);
return;
}
case 2:
{
Editor_EraseBrick(editor,ix,iy,0);
Editor_EraseCharacter(editor,ix,iy,0);
return;
}
case 3:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_RELOAD);
return;
}
case 4:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_NORMAL);
return;
}
case 5:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_SLOPE);
return;
}
case 6:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_HALF);
return;
}
case 7:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_CORNER);
return;
}
case 8:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_SPIKE);
return;
}
case 9:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_START);
return;
}
case 10:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_CHECKPOINT);
return;
}
case 11:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_RAIL);
return;
}
case 12:
{
Editor_PlaceCharacter(editor,ix,iy,global::CharacterType.CHARACTER_REMOVABLE);
return;
}
case 13:
{
Editor_PlaceCharacter(editor,ix,iy,global::CharacterType.CHARACTER_EXPLOSIVE);
return;
}
}
}
}
}
internal static unsafe void Editor_OnTouchMove(global::Editor* editor, float x, float y)
{
// Runs only for a drag that began off the buttons and outside selection mode. Every such move sets
// mIsScale to true.
if (!editor->mSelecting && editor->mIsMove)
{
editor->mIsScale = true;
global::Camera* camera;
camera = &editor->mCamera;
float  ix;
float  iy;
ix = (float)((((double)x-(double)camera->mRoundedScreenWidth)/camera->mRatio+camera->mOffsetWidth)/100.0);
iy = (float)((((double)y-(double)camera->mRoundedScreenHeight)/camera->mRatio+camera->mOffsetHeight)/100.0);
switch(editor->mSelectedMode)
{
case 0:
{
// Pans by the distance since the previous touch point and then stores the current point, so each
// move pans incrementally. For example, moving from x 100 to x 110 pans by 10.
CameraPan(camera,(float)((double)x-(double)editor->mInitMoveX),(float)((double)y-(double)editor->mInitMoveY));
editor->mInitMoveX = x;
editor->mInitMoveY = y;
return;
}
case 1:
{
// Mode 1 moves the selection on drag, whereas a press in mode 1 selects. Modes 2–11 keep erasing
// or placing at every point the drag passes through.
Editor_MoveSelected(editor,ix,iy);
return;
}
case 2:
{
Editor_EraseBrick(editor,ix,iy,0);
Editor_EraseCharacter(editor,ix,iy,0);
return;
}
case 3:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_RELOAD);
return;
}
case 4:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_NORMAL);
return;
}
case 5:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_SLOPE);
return;
}
case 6:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_HALF);
return;
}
case 7:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_CORNER);
return;
}
case 8:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_SPIKE);
return;
}
case 9:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_START);
return;
}
case 10:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_CHECKPOINT);
return;
}
case 11:
{
Editor_PlaceBrick(editor,ix,iy,global::BrickType.BT_RAIL);
return;
}
}
}
}
/// <summary>
/// Strict less-than on mCheckPointIndex. Two bricks with equal indices compare false in both
/// directions, which suits ordering by checkpoint index.
/// </summary>
internal static unsafe bool _CompareBrickInfoByCheckPointIndex_(global::BrickInfo* brick1, global::BrickInfo* brick2)
{
return brick1->mCheckPointIndex < brick2->mCheckPointIndex;
}
/// <summary>
/// Accelerometer input is ignored by the editor.
/// </summary>
internal static unsafe void Editor_OnAcceleration(global::Editor* editor, float x, float y, float z)
{
}
/// <summary>
/// Zeroes the camera's pending movement, marks it initialised, and sets the left/top bounds to the
/// current offsets.
/// </summary>
internal static unsafe void Editor_StopCamera(global::Editor* editor)
{
global::Camera* camera;
camera = &editor->mCamera;
camera->mInited = 1;
camera->mMoveWidth = 0.0F;
camera->mMoveHeight = 0.0F;
camera->mBoundsLeft = camera->mOffsetWidth;
camera->mBoundsTop = camera->mOffsetHeight;
}
internal static unsafe void Editor_ZoomIn(global::Editor* editor)
{
float  newRatio;
global::Camera* camera;
camera = &editor->mCamera;
// Zoom in steps by 0.1 and is capped at 1.0. Zoom out in Editor_ZoomOut has a floor of 0.41. CameraClamp runs after
// every change so the camera recomputes from the new ratio.
newRatio = (float)((float)camera->mRatio+0.10000000149011612);
if ((double)newRatio>1.0)
{
newRatio = 1f;
}
camera->mRatio = (float)(newRatio);
CameraClamp(camera);
}
internal static unsafe void Editor_ZoomOut(global::Editor* editor)
{
float  newRatio;
global::Camera* camera;
camera = &editor->mCamera;
// For example, 0.45 drops to 0.35 and is raised to the 0.41 floor. In Editor_ZoomIn, 0.95 rises to
// 1.05 and is capped at 1.0.
newRatio = (float)((float)camera->mRatio-0.10000000149011612);
if ((double)newRatio<0.40999999642372131)
{
newRatio = 0.41f;
}
camera->mRatio = (float)(newRatio);
CameraClamp(camera);
}
internal static unsafe void Editor_SelectAt(global::Editor* editor, float pX, float pY)
{
int  iy;
int  ix;
float  roundY;
float  roundX;
float  scaledX;
float  scaledY;
// Multiplying by 100 and by 0.03125 turns the level-unit input into a grid coordinate by dividing
// world units by 32.
scaledX = (float)((double)pX*100.0*0.03125);
scaledY = (float)((double)pY*100.0*0.03125);
// Adding ±0.5 before the integer cast rounds half away from zero. For example, 0.5 scales to
// 1.5625 and becomes 2, while -0.5 becomes -2. An input of exactly 0 takes the -0.5 branch and
// still truncates to 0.
if (pX>0.0F)
{
roundX = 0.5F;
} else {
roundX = -0.5F;
}
if (pY>0.0F)
{
roundY = 0.5F;
} else {
roundY = -0.5F;
}
ix = (int)(double)((float)((double)scaledX+(double)roundX));
iy = (int)(double)((float)((double)scaledY+(double)roundY));
// Out-of-range taps snap to the edge cell: columns are clamped to [-50, 50] and rows to [-20, 20].
if (ix<-50)
{
ix = -50;
} else if (ix>50)
{
ix = 50;
}if (iy<-20)
{
iy = -20;
} else if (iy>20)
{
iy = 20;
}editor->mMinBrickInfo = Editor_FindBrick(editor,ix,iy,0);
editor->mMinCharInfo = Editor_FindCharacter(editor,ix,iy,0);
}
internal static unsafe bool Editor_RotateBrickAt(global::Editor* editor, float pX, float pY)
{
bool result;
global::BrickInfo* brickInfo;
int ix, iy;
int newBrickType;
float  roundY;
float  roundX;
float  scaledX;
float  scaledY;
result = true;
// Same snapping and clamping as Editor_SelectAt: 100/32 scale, rounding half away from zero, columns in [-50,
// 50] and rows in [-20, 20].
scaledX = (float)((double)pX*100.0*0.03125);
scaledY = (float)((double)pY*100.0*0.03125);
if (pX>0.0F)
{
roundX = 0.5F;
} else {
roundX = -0.5F;
}
if (pY>0.0F)
{
roundY = 0.5F;
} else {
roundY = -0.5F;
}
ix = (int)(double)((float)((double)scaledX+(double)roundX));
iy = (int)(double)((float)((double)scaledY+(double)roundY));
if (ix<-50)
{
ix = -50;
} else if (ix>50)
{
ix = 50;
}if (iy<-20)
{
iy = -20;
} else if (iy>20)
{
iy = 20;
}brickInfo = Editor_FindBrick(editor,ix,iy,0);
// Returns false only when no brick is at the cell. A brick whose type has no rotation still
// returns true with the type unchanged.
if (brickInfo==null)
{
result = false;
} else {
newBrickType = brickInfo->mBrickType;
// Types 0, 1, 2 and 4 each go through a four-step cycle, for example 0→10→6→14→0 and 4→13→9→17→4.
// Types 3, 5, 18 and 19 are left as they are. Types 20–32 advance by one, 33 becomes BT_RAIL, and
// any other value falls through unchanged.
switch (newBrickType) {
case 0:
{
brickInfo->mBrickType = 10;
return result;
}
case 1:
{
brickInfo->mBrickType = 11;
return result;
}
case 2:
{
brickInfo->mBrickType = 12;
return result;
}
case 3:
{
return result;
}
case 4:
{
brickInfo->mBrickType = 13;
return result;
}
case 5:
{
return result;
}
case 6:
{
brickInfo->mBrickType = 14;
return result;
}
case 7:
{
brickInfo->mBrickType = 15;
return result;
}
case 8:
{
brickInfo->mBrickType = 16;
return result;
}
case 9:
{
brickInfo->mBrickType = 17;
return result;
}
case 10:
{
brickInfo->mBrickType = 6;
return result;
}
case 11:
{
brickInfo->mBrickType = 7;
return result;
}
case 12:
{
brickInfo->mBrickType = 8;
return result;
}
case 13:
{
brickInfo->mBrickType = 9;
return result;
}
case 14:
{
brickInfo->mBrickType = 0;
return result;
}
case 15:
{
brickInfo->mBrickType = 1;
return result;
}
case 16:
{
brickInfo->mBrickType = 2;
return result;
}
case 17:
{
brickInfo->mBrickType = 4;
return result;
}
case 18:
{
return result;
}
case 19:
{
return result;
}
case 20:
case 21:
case 22:
case 23:
case 24:
case 25:
case 26:
case 27:
case 28:
case 29:
case 30:
case 31:
case 32:
{
brickInfo->mBrickType = brickInfo->mBrickType+1;
return result;
}
case 33:
{
brickInfo->mBrickType = (int)global::BrickType.BT_RAIL;
return result;
}
}
}
return result;
}
internal static unsafe bool Editor_CycleRailIndexAt(global::Editor* editor, float pX, float pY)
{
global::CharacterInfo* charInfo;
int ix;
int iy;
float  scaledX;
float  roundY;
float  roundX;
float  scaledY;
int  railBrickIndex;
int  nextRailBrickIndex;
// Same snapping and clamping as Editor_SelectAt. The touched character's rail index then advances by one.
scaledX = (float)((double)pX*100.0*0.03125);
scaledY = (float)((double)pY*100.0*0.03125);
if (pX>0.0F)
{
roundX = 0.5F;
} else {
roundX = -0.5F;
}
if (pY>0.0F)
{
roundY = 0.5F;
} else {
roundY = -0.5F;
}
ix = (int)(double)((float)((double)scaledX+(double)roundX));
iy = (int)(double)((float)((double)scaledY+(double)roundY));
if (ix<-50)
{
ix = -50;
} else if (ix>50)
{
ix = 50;
}if (iy<-20)
{
iy = -20;
} else if (iy>20)
{
iy = 20;
}charInfo = Editor_FindCharacter(editor,ix,iy,0);
if (charInfo!=null)
{
railBrickIndex = charInfo->mRailBrickIndex;
// For example, with Editor_CountRailBricks(editor) returning 3, an index of 2 becomes 3 and stays,
// while 3 becomes 4 and wraps to 0.
nextRailBrickIndex = 1+railBrickIndex;
charInfo->mRailBrickIndex = (int)(nextRailBrickIndex);
// The index may equal Editor_CountRailBricks(editor) and only wraps to 0 once it goes past it, so the cycle covers
// 0..Editor_CountRailBricks(editor) inclusive.
if ((int)nextRailBrickIndex>Editor_CountRailBricks(editor))
{
charInfo->mRailBrickIndex = 0;
}return true;
}
else {
return false;
}
}
/// <summary>
/// Scans the checkpoint's column outward from its row, first toward -20 and then toward 20,
/// stopping at the first BT_NORMAL brick. *minRow and *maxRow receive the last row passed before
/// such a brick or the grid limit. For example, a checkpoint at row 0 with a normal brick at row -3
/// and none above gives minRow -2 and maxRow 20.
/// </summary>
internal static unsafe void Editor_GetCheckPointRowRange(global::Editor* editor, global::BrickInfo* checkPointBrickInfo, int* minRow, int* maxRow)
{
global::BrickInfo* brickInfo;
int col;
int startRow;
int row;
col = checkPointBrickInfo->mCol;
startRow = checkPointBrickInfo->mRow;
row = startRow;
if (startRow>=-20)
{
do
{
brickInfo = Editor_FindBrick(editor,col,row,0);
// The start row is tested too. If it holds a BT_NORMAL brick, or lies outside [-20, 20], the
// matching output is never written, so callers need to initialise both outputs.
if (brickInfo!=null && brickInfo->mBrickType==(int)global::BrickType.BT_NORMAL)
{
break;
}
*minRow = row;
row = row-1;
} while (row>=-20);
}
row = startRow;
if (startRow<=20)
{
do
{
brickInfo = Editor_FindBrick(editor,col,row,0);
if (brickInfo!=null && brickInfo->mBrickType==(int)global::BrickType.BT_NORMAL)
{
break;
}
*maxRow = row;
row = row+1;
} while (row<=20);
}
}
/// <summary>
/// Same container check and position comparison as HsIteratorsDiffer, applied to this iterator
/// type.
/// </summary>
internal static unsafe bool KdIteratorsDiffer(std.kd* iterator, std.kd* _Right)
{
uint  container;
 int  hasContainer;
container = (uint)((int)iterator->_Mydata);
if (container == 0) {
hasContainer = 0;
} else {
hasContainer = 1;
}if (hasContainer == 0 || container != (uint)((int)_Right->_Mydata))
{
_invalid_parameter_noinfo();
}return iterator->_Myptr != _Right->_Myptr;
}
internal static unsafe void BaseButtonPointerVector_FreeProxy(std.BaseButtonPointerVectorAuxBase* storage)
{
delete((void*)storage->_Ptr);
}
internal static unsafe void RefCountedHandleVector_FreeProxy(std.RefCountedHandleVectorAuxBase* storage)
{
delete((void*)storage->_Ptr);
}
internal static unsafe void BrickInfoPointerVector_FreeProxy(std.BrickInfoPointerVectorAuxBase* storage)
{
delete((void*)storage->_Ptr);
}
/// <summary>
/// Same fill as PlayerInfoPointerVector_Fill: _Count copies of the 4-byte pointer at _Val,
/// returning _Ptr + _Count*4.
/// </summary>
internal static unsafe global::BaseButton** BaseButtonPointerVector_Fill(std.BaseButtonPointerVector* vector, global::BaseButton** _Ptr, uint _Count, global::BaseButton** _Val)
{
global::BaseButton** _Result;
uint _Oldcount=_Count;
_Result = _Ptr;
if(0U<_Count)
{
do
{
*(int*)_Result = *(int*)_Val;
 _Oldcount--;
_Result = (global::BaseButton**)((int)_Result+4);
} while (0U<_Oldcount);
}return (global::BaseButton**)((int)((uint)(_Count*4))+(int)_Ptr);
}
/// <summary>
/// Element destruction is handed to DestroyRefCountedHandleRange together with the vector's own
/// allocator. The storage itself is not freed here.
/// </summary>
internal static unsafe void RefCountedHandleVector_Destroy(std.RefCountedHandleVector* vector, global::RefCountedHandle* _First, global::RefCountedHandle* _Last)
{
DestroyRefCountedHandleRange(_First,_Last,(std.RefCountedHandleAllocator*)&vector->_Alval,default(std._Nonscalar_ptr_iterator_tag));
}
/// <summary>
/// Destroys the live handles in [_Myfirst, _Mylast), frees the buffer, and then zeroes all three
/// pointers, even when no buffer existed.
/// </summary>
internal static unsafe void RefCountedHandleVector_Tidy(std.RefCountedHandleVector* vector)
{
uint _Last;
uint _Ptr;
_Ptr = vector->_Myfirst;
if(0U!=_Ptr)
{
_Last = vector->_Mylast;
DestroyRefCountedHandleRange((global::RefCountedHandle*)_Ptr,(global::RefCountedHandle*)_Last,(std.RefCountedHandleAllocator*)&vector->_Alval,default(std._Nonscalar_ptr_iterator_tag));
delete((void*)vector->_Myfirst);
}vector->_Myfirst = 0U;
vector->_Mylast = 0U;
vector->_Myend = 0U;
}
/// <summary>
/// Same fill pattern as the other pointer vectors, with 4-byte slots and a return of _Ptr +
/// _Count*4.
/// </summary>
internal static unsafe global::BrickInfo** BrickInfoPointerVector_Fill(std.BrickInfoPointerVector* vector, global::BrickInfo** _Ptr, uint _Count, global::BrickInfo** _Val)
{
global::BrickInfo** _Result;
uint _Oldcount=_Count;
_Result = _Ptr;
if(0U<_Count)
{
do
{
*(int*)_Result = *(int*)_Val;
 _Oldcount--;
_Result = (global::BrickInfo**)((int)_Result+4);
} while (0U<_Oldcount);
}return (global::BrickInfo**)((int)((uint)(_Count*4))+(int)_Ptr);
}
internal static unsafe void BaseButtonPointerVector_Deallocate(std.BaseButtonPointerAllocator* allocator, global::BaseButton** _Ptr, uint count)
{
delete((void*)_Ptr);
}
internal static unsafe void RefCountedHandleVector_Deallocate(std.RefCountedHandleAllocator* allocator, global::RefCountedHandle* _Ptr, uint count)
{
delete((void*)_Ptr);
}
internal static unsafe void BrickInfoPointerVector_Deallocate(std.BrickInfoPointerAllocator* allocator, global::BrickInfo** _Ptr, uint count)
{
delete((void*)_Ptr);
}
/// <summary>
/// Same byte-count copy as PlayerInfoPointerVector_CopyUninitialized, returning the end of the
/// destination block.
/// </summary>
internal static unsafe global::BaseButton** BaseButtonPointerVector_CopyUninitialized(std.BaseButtonPointerVector* vector, global::BaseButton** _First, global::BaseButton** _Last, global::BaseButton** _Ptr)
{
int _Count_bytes;
uint _Count;
_Count = ((uint)((int)_Last-(int)_First)>>2);
_Count_bytes = (int)(_Count*4);
int _Ptr2 = _Count_bytes+(int)_Ptr;
if(0U<_Count)
{
memmove_s((void*)_Ptr,(uint)(_Count_bytes),(void*)_First,(uint)(_Count_bytes));
}return (global::BaseButton**)(_Ptr2);
}
/// <summary>
/// Same backward placement as CopyPlayerInfoPointersBackward: the copy ends at _Dest and its start
/// is returned.
/// </summary>
internal static unsafe global::BaseButton** CopyBaseButtonPointersBackward(global::BaseButton** _First, global::BaseButton** _Last, global::BaseButton** _Dest)
{
int _Count_bytes;
global::BaseButton** _Result;
int _Count;
_Count = (int)((uint)((int)((int)_Last-(int)_First))>>2);
_Count_bytes = _Count*4;
_Result = (global::BaseButton**)((int)_Dest-_Count_bytes);
if(0<_Count)
{
memmove_s((void*)_Result,(uint)(_Count_bytes),(void*)_First,(uint)(_Count_bytes));
}return _Result;
}
internal static unsafe global::BrickInfo** BrickInfoPointerVector_CopyUninitialized(std.BrickInfoPointerVector* vector, global::BrickInfo** _First, global::BrickInfo** _Last, global::BrickInfo** _Ptr)
{
int _Count_bytes;
uint _Count;
_Count = ((uint)((int)_Last-(int)_First)>>2);
_Count_bytes = (int)(_Count*4);
int _Ptr2 = _Count_bytes+(int)_Ptr;
if(0U<_Count)
{
memmove_s((void*)_Ptr,(uint)(_Count_bytes),(void*)_First,(uint)(_Count_bytes));
}return (global::BrickInfo**)(_Ptr2);
}
internal static unsafe global::BrickInfo** CopyBrickInfoPointersBackward(global::BrickInfo** _First, global::BrickInfo** _Last, global::BrickInfo** _Dest)
{
int _Count_bytes;
global::BrickInfo** _Result;
int _Count;
_Count = (int)((uint)((int)((int)_Last-(int)_First))>>2);
_Count_bytes = _Count*4;
_Result = (global::BrickInfo**)((int)_Dest-_Count_bytes);
if(0<_Count)
{
memmove_s((void*)_Result,(uint)(_Count_bytes),(void*)_First,(uint)(_Count_bytes));
}return _Result;
}
/// <summary>
/// Linear search over 24-byte BrickInfo records for one whose column, row and brick type all equal
/// _Val's. It returns the first match, or _Last when there is none; an empty range returns _First,
/// which equals _Last.
/// </summary>
internal static unsafe global::BrickInfo* FindBrickInfo(global::BrickInfo* _First, global::BrickInfo* _Last, global::BrickInfo* _Val)
{
if ((int)_First!=(int)_Last)
{
// The column key is read once before the loop; the row and type are read from _Val on each
// comparison.
int _Ckey;
_Ckey = _Val->mCol;
do
{
if (_First->mCol==_Ckey && _First->mRow==_Val->mRow && _First->mBrickType==_Val->mBrickType)
{
break;
}
_First = (global::BrickInfo*)((int)_First+24);
} while ((int)_First!=(int)_Last);
}
return _First;
}
}
