/*
 * Asserts four-byte pointers, which the int-sized pointer casts in these tests need.
 */
using Xunit;

public unsafe class RuntimeTests
{
	[Fact]
	public void PointersAreFourBytes()
	{
		Assert.Equal(4, sizeof(void*));
	}
}
