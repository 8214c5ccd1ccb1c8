/*
 * Tests Module1's node lookup, its About dialog handler, MessageBox and the button vector helpers,
 * with inputs built by hand in memory from @new. Node links nodes into a parent's child list.
 * Buttons lays out a vector header whose end can differ from its capacity. Module1 records dialog
 * and message box calls in statics, which the About test clears first.
 */
using System.Runtime.InteropServices;
using Xunit;

[Collection("Statics")]
public unsafe class XmlTests
{
	static sbyte* Text(string s) => (sbyte*)Marshal.StringToHGlobalAnsi(s);

	static TiXmlNode* Node(string value, TiXmlNode* parent)
	{
		// Builds a 44-byte node whose pointer at 32 leads to a block holding the length in its
		// first two ints and the ASCII text from offset 8. The node is appended as the parent's
		// first child at 24 when it has no last child at 28. Otherwise it becomes the old last
		// child's sibling at 40. It then records the old last at 36 and the parent at 16.
		var node = (byte*)Module1.@new(44);
		var rep = (byte*)Module1.@new((uint)value.Length + 9);
		*(int*)rep = *(int*)(rep + 4) = value.Length;
		Marshal.Copy(System.Text.Encoding.ASCII.GetBytes(value), 0, (System.IntPtr)(rep + 8), value.Length);
		*(byte**)(node + 32) = rep;
		var p = (byte*)parent;
		if (p != null)
		{
			var last = *(byte**)(p + 28);
			*(byte**)(last == null ? p + 24 : last + 40) = node;
			*(byte**)(node + 36) = last;
			*(byte**)(p + 28) = node;
			*(byte**)(node + 16) = p;
		}
		return (TiXmlNode*)node;
	}

	[Fact]
	public void FirstChildFindsChildByValue()
	{
		var root = Node("level", null);
		var first = Node("items", root);
		var second = Node("item", root);
		var third = Node("it", root);
		// Values must match whole: "item" skips "items", and "it" skips both to reach the third
		// child.
		Assert.True(Module1.TiXmlNode_FirstChild(root, Text("item")) == second);
		Assert.True(Module1.TiXmlNode_FirstChild(root, Text("it")) == third);
		Assert.True(Module1.TiXmlNode_FirstChild(root, Text("brick")) == null);
		Assert.True(Module1.TiXmlNode_FirstChild(second, Text("item")) == null);
		Assert.True(Module1.TiXmlNode_FirstChild(root) == first);
		Assert.True(Module1.TiXmlNode_LastChild(root) == third);
	}

	[Theory]
	[InlineData(273u, 1u, 1, 1)]
	[InlineData(273u, 2u, 1, 2)]
	[InlineData(273u, 0x10002u, 1, 2)]
	[InlineData(273u, 3u, 0, -1)]
	[InlineData(273u, 0x20000u, 0, -1)]
	[InlineData(272u, 1u, 1, -1)]
	[InlineData(16u, 2u, 0, -1)]
	public void AboutEndsDialogOnOkAndCancel(uint message, uint wParam, int handled, int result)
	{
		// Only message 273 with low word 1 or 2 ends the dialog, using that word as the result.
		// The high word is ignored, as 0x10002 shows. Message 272 returns 1 without ending it, and
		// other cases return 0.
		Module1.EndedDialog = null;
		Module1.EndedDialogResult = -1;
		var dialog = (HWND__*)Module1.@new(4);
		Assert.Equal(handled, Module1.About(dialog, message, wParam, 0));
		Assert.Equal(result, Module1.EndedDialogResult);
		Assert.True(Module1.EndedDialog == (result < 0 ? null : dialog));
	}

	[Fact]
	public void MessageBoxAsksWithTextAndCaption()
	{
		fixed (char* text = "Saved", caption = "Editor")
		{
			Assert.Equal(1, Module1.MessageBox(null, text, caption, 0x40));
		}
		Assert.Equal("Saved", Module1.MessageBoxText);
		Assert.Equal("Editor", Module1.MessageBoxCaption);
		Assert.Equal(0x40u, Module1.MessageBoxType);
	}

	static std.SWButtonVector* Buttons(int count, int span)
	{
		// Elements are 20 bytes. The start is at 12, the end at start plus span, and the word at
		// 20 at start plus count times 20. The 77 in the first int is copied into iterators.
		var list = (byte*)Module1.@new(24);
		var items = (byte*)Module1.@new((uint)(count * 20));
		*(int*)list = 77;
		*(byte**)(list + 12) = items;
		*(byte**)(list + 16) = items + span;
		*(byte**)(list + 20) = items + count * 20;
		return (std.SWButtonVector*)list;
	}

	[Fact]
	public void ElementAtPastEndReachesInvalidParameter()
	{
		var list = Buttons(3, 60);
		var first = *(byte**)((byte*)list + 12);
		// Index 2 lies 40 bytes in; index 3 is past the 60-byte span and throws.
		Assert.True(Module1.ElementAt(list, 2) == first + 40);
		Assert.Throws<Module1.InvalidParameterException>(() => { Module1.ElementAt(list, 3); });
		Module1.FreeBuffer((std.BufferPointer*)((byte*)list + 12));
	}

	[Fact]
	public void IteratorsSpanTheButtonsAndRejectAReversedRange()
	{
		var list = Buttons(3, 40);
		var first = *(byte**)((byte*)list + 12);
		var it = (int*)Module1.@new(8);
		Module1.BeginIterator(list, (std.SWButtonVectorIterator*)it);
		// An iterator holds the list's first int, then an element pointer.
		Assert.Equal(new[] { 77, (int)first }, new[] { it[0], it[1] });
		Module1.EndIterator(list, (std.SWButtonVectorIterator*)it);
		Assert.Equal(new[] { 77, (int)first + 40 }, new[] { it[0], it[1] });
		// A span of -20 puts the end before the start, and both iterator calls reject it.
		var reversed = Buttons(3, -20);
		Assert.Throws<Module1.InvalidParameterException>(() => { Module1.BeginIterator(reversed, (std.SWButtonVectorIterator*)it); });
		Assert.Throws<Module1.InvalidParameterException>(() => { Module1.EndIterator(reversed, (std.SWButtonVectorIterator*)it); });
		Module1.Deallocate(null, (SWButton*)first, 3);
	}
}
