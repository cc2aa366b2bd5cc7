/*
 * Checks the string at offset 24 of a control: it starts empty, keeps its own copy of the C string
 * it is given, and reports size 0 after ControlDestroy.
 */
using System.Text;
using Xunit;

public unsafe class StringTests
{
	[Theory]
	[InlineData("Blocks")]
	[InlineData("A title longer than the inline buffer")]
	public void TheFramesTitleIsKeptAndGivenBackAsACString(string title)
	{
		jlib.Control control = default(jlib.Control);
		Module.ControlConstruct(&control);
		std.@string* text = (std.@string*)((byte*)(&control) + 24);
		Assert.Equal("", new string(Module.StringCStr(text)));
		fixed (byte* source = Encoding.ASCII.GetBytes(title + "\0"))
		{
			Module.StringAssignOp(text, (sbyte*)source);
			// Overwriting the source after the assignment must not change the stored title.
			source[0] = (byte)'#';
		}
		Assert.Equal(title, new string(Module.StringCStr(text)));
		Assert.Equal((uint)title.Length, Module.StringSize(text));
		// Titles longer than 15 characters move out of the inline buffer at offset 4.
		Assert.Equal(title.Length > 15, Module.StringCStr(text) != (sbyte*)((byte*)text + 4));
		Module.ControlDestroy(&control);
		Assert.Equal(0u, Module.StringSize(text));
	}
}
