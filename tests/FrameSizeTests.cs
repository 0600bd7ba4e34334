/*
 * Checks that GetFrameSizeCode, given a null first argument, maps 640x480 to 128, 640x240 to 129
 * and 320x240 to 130, and anything else to 131.
 */
using Xunit;

public class FrameSizeTests
{
	[Theory]
	[InlineData(640, 480, 128)]
	[InlineData(640, 240, 129)]
	[InlineData(320, 240, 130)]
	[InlineData(319, 240, 131)]
	[InlineData(800, 200, 131)]
	public unsafe void MJpegFrameSizeCode(int width, int height, int code) {
		Assert.Equal(code, Module1.GetFrameSizeCode(null, (ushort)width, (ushort)height));
	}
}
