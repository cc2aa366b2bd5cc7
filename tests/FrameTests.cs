/*
 * Drives a whole game frame, created at 640 by 800, through key presses and update calls, and
 * checks the thrower, the block list, the enemy list and the shared Module.Map. Start builds and
 * creates the frame. Key reads the window handle from the control at offset 4 and passes key-down
 * message 256 straight to the frame's static window procedure. Keys 37, 39 and 32 are the
 * virtual-key codes for left, right and space, and each test deletes its frame at the end.
 */
using Xunit;

public unsafe class FrameTests
{
	static MyFrame* Start()
	{
		MyFrame* frame = Module.MyFrameConstruct((MyFrame*)Module.@new(36184u));
		Assert.True(Module.FrameCreate((jlib.DxFrame*)frame, 640, 800));
		return frame;
	}

	static void Key(MyFrame* frame, uint key)
	{
		HWND__* hwnd = Module.GetHwnd((jlib.Control*)((byte*)frame + 4));
		Module.FrameStaticWindowProc(hwnd, 256u, key, 0);
	}

	[Fact]
	public void ASpaceBringsABlockToRestAtTheBottomOfTheThrowersColumn()
	{
		MyFrame* frame = Start();
		Throw* thrower = *(Throw**)((byte*)frame + 128);
		Key(frame, 37u);
		Assert.Equal(63f, *(float*)((byte*)thrower + 8));
		Key(frame, 39u);
		Key(frame, 39u);
		Key(frame, 32u);
		// A left press while the block is being thrown leaves the thrower at 127, which is column
		// 2 by 63 + 32 × column.
		Key(frame, 37u);
		Assert.Equal(127f, *(float*)((byte*)thrower + 8));
		std.s* blocks = (std.s*)((byte*)frame + 92);
		for (int i = 0; i < 400; i++)
		{
			Module.MyFrameUpdateHook(frame);
		}
		Assert.Equal(1u, Module.BlockListSize(blocks));
		std.s.iterator at;
		BLOCK* block = Module.BlockIterArrow(Module.BlockListBegin(blocks, &at));
		int shape = *(int*)((byte*)block + 48);
		Assert.Equal(0, *(int*)((byte*)block + 44));
		Assert.Equal(2, *(int*)((byte*)block + 52));
		// Shape 6 rests two rows higher, on row 17, and every other shape rests on row 19.
		Assert.Equal((shape == 6) ? 17 : 19, *(int*)((byte*)block + 56));
		Assert.Equal(127f, *(float*)block);
		// The map keeps the shape number at the block's cell, except for shape 4, which leaves 0
		// there.
		Assert.Equal((shape == 4) ? 0 : shape, Module.MapGet(Module.Map, 2, 19));
		Module.MyFrameDelete(frame, 1u);
	}

	[Fact]
	public void AWideBlockThrownAtTheRightEdgeFallsInsideTheField()
	{
		MyFrame* frame = Start();
		Throw* thrower = *(Throw**)((byte*)frame + 128);
		for (int i = 0; i < 9; i++)
		{
			Key(frame, 39u);
		}
		// Nine right presses bring the thrower to the right edge, and then a shape 3 block is
		// thrown directly, without a space.
		Module.ThrowStart(thrower, 3);
		for (int i = 0; i < 400; i++)
		{
			Module.MyFrameUpdateHook(frame);
		}
		// The word at 132, which the next test watches for the end of a round, must stay 0, and
		// the block's three cells must fit into columns 7 to 9 beside the wall.
		Assert.Equal(0, *(int*)((byte*)frame + 132));
		for (int column = 7; column < 10; column++)
		{
			Assert.Equal(3, Module.MapGet(Module.Map, column, 19));
		}
		Assert.Equal(1, Module.MapGet(Module.Map, 10, 0));
		Module.MyFrameDelete(frame, 1u);
	}

	[Fact]
	public void AFullColumnEndsTheRoundAndEmptiesTheField()
	{
		MyFrame* frame = Start();
		Throw* thrower = *(Throw**)((byte*)frame + 128);
		Key(frame, 39u);
		bool ended = false;
		for (int i = 0; i < 30000 && !(ended && *(int*)((byte*)frame + 132) == 0); i++)
		{
			ended |= *(int*)((byte*)frame + 132) != 0;
			// A new block is thrown whenever byte 124 is clear, meaning the thrower is idle, until
			// a round has ended and the flag at 132 has dropped back.
			if (*((byte*)thrower + 124) == 0 && !ended)
			{
				Key(frame, 32u);
			}
			Module.MyFrameUpdateHook(frame);
		}
		Assert.True(ended);
		Assert.Equal(0u, Module.BlockListSize((std.s*)((byte*)frame + 92)));
		Assert.Equal(1u, Module.EnemyListSize((std.r*)((byte*)frame + 80)));
		for (int row = 0; row < 20; row++)
		{
			for (int column = 0; column < 10; column++)
			{
				Assert.Equal(0, Module.MapGet(Module.Map, column, row));
			}
		}
		Assert.Equal(63f, *(float*)((byte*)thrower + 8));
		Assert.Equal(73f, *(float*)((byte*)thrower + 12));
		Module.MyFrameDelete(frame, 1u);
	}
}
