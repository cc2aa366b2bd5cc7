/*
 * Tests the field map, falling blocks, enemies and the thrower one at a time, without a frame.
 * Each test builds an object in place, sets its fields at fixed byte offsets and steps its update
 * function, and then reads the results from the object and from Module.Map, which those updates
 * write to. Parallel runs are turned off for the assembly because every test shares Module.Map,
 * Module.ThrowTicks and the stubs' static tables.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class GameTests
{
	static C_map* NewField()
	{
		// Frees the previous map before building a fresh one of 924 bytes, so each test begins on
		// an empty field.
		Module.delete(Module.Map);
		return Module.Map = Module.MapConstruct((C_map*)Module.@new(924u));
	}

	static int Drop(int shape, int column)
	{
		BLOCK block = default(BLOCK);
		// After construction the block is placed by hand at x = 63 + 32 × column (column 3 gives
		// 159) and y 105, with the moving word at 44 set to 1, then the shape and the column.
		Module.BlockConstruct(&block);
		*(float*)(&block) = 63 + 32 * column;
		*(float*)((byte*)(&block) + 4) = 105f;
		*(int*)((byte*)(&block) + 44) = 1;
		*(int*)((byte*)(&block) + 48) = shape;
		*(int*)((byte*)(&block) + 52) = column;
		// Runs at most 1000 updates, stopping once the word at 44 falls to 0 for a block at rest,
		// and then returns its row from offset 56.
		for (int frame = 0; frame < 1000 && *(int*)((byte*)(&block) + 44) != 0; frame++)
		{
			Module.BlockUpdate(&block);
		}
		Assert.Equal(0, *(int*)((byte*)(&block) + 44));
		return *(int*)((byte*)(&block) + 56);
	}

	static Enemy NewEnemy(int column, int row)
	{
		Enemy enemy = default(Enemy);
		Module.EnemyConstruct(&enemy);
		*(float*)(&enemy) = 63 + 32 * column;
		*(float*)((byte*)(&enemy) + 4) = 105 + 32 * row;
		*(int*)((byte*)(&enemy) + 52) = column;
		*(int*)((byte*)(&enemy) + 56) = row;
		return enemy;
	}

	[Fact]
	public void TheFieldHasAWallAndAFloorAndMapSetWritesOnlyInsideIt()
	{
		C_map* map = NewField();
		for (int row = 0; row < 20; row++)
		{
			// Column 10 is a wall of 1 on every row and row 20 is a floor, so the playing field is
			// columns 0 to 9 and rows 0 to 19.
			Assert.Equal(1, Module.MapGet(map, 10, row));
			Assert.Equal(0, Module.MapGet(map, 9, row));
		}
		Assert.Equal(1, Module.MapGet(map, 0, 20));
		// Writes to the wall, past it, left of column 0 and onto the floor must all be dropped;
		// only the write at (9, 19) lands.
		Module.MapSet(map, 10, 0, 5);
		Module.MapSet(map, 11, 0, 5);
		Module.MapSet(map, -1, 1, 5);
		Module.MapSet(map, 0, 20, 0);
		Module.MapSet(map, 9, 19, 5);
		Assert.Equal(1, Module.MapGet(map, 10, 0));
		Assert.Equal(0, Module.MapGet(map, 0, 1));
		Assert.Equal(1, Module.MapGet(map, 0, 20));
		Assert.Equal(5, Module.MapGet(map, 9, 19));
	}

	[Theory]
	[InlineData(1, 19)]
	[InlineData(2, 19)]
	[InlineData(3, 19)]
	[InlineData(4, 19)]
	[InlineData(5, 19)]
	[InlineData(6, 17)]
	public void ABlockOfEachShapeComesToRestOnTheFloorAndOnAnotherBlock(int shape, int floorRow)
	{
		C_map* map = NewField();
		Assert.Equal(floorRow, Drop(shape, 3));
		int held = (shape == 4) ? 0 : shape;
		Assert.Equal(held, Module.MapGet(map, 3, floorRow));
		// Shapes 1 to 3 also fill column 4 on the resting row, while shapes 4 to 6 leave it empty.
		Assert.Equal((shape <= 3) ? held : 0, Module.MapGet(map, 4, floorRow));
		Assert.Equal(held, Module.MapGet(map, 3, 19));
		Assert.Equal(0, Module.MapGet(map, 3, floorRow - 1));
		map = NewField();
		// A shape 5 block already lying at the bottom of column 3 raises every shape's resting row
		// by one.
		Drop(5, 3);
		Assert.Equal(floorRow - 1, Drop(shape, 3));
		Assert.Equal(5, Module.MapGet(map, 3, 19));
	}

	[Fact]
	public void AnEnemyWalksClimbsABlockAndFallsOffIt()
	{
		NewField();
		// A block cell at (2, 19) lies in the path of the enemy, which starts at column 0 on the
		// bottom row.
		Module.MapSet(Module.Map, 2, 19, 5);
		Enemy enemy = NewEnemy(0, 19);
		int highest = 19;
		for (int frame = 0; frame < 1000 && *(int*)((byte*)(&enemy) + 52) < 4; frame++)
		{
			Module.EnemyUpdate(&enemy);
			highest = System.Math.Min(highest, *(int*)((byte*)(&enemy) + 56));
		}
		// The enemy must climb to row 18 over the block and drop back to row 19 at column 4, which
		// is x 191 (63 + 32 × 4) and y 713 (105 + 32 × 19).
		Assert.Equal(18, highest);
		Assert.Equal(4, *(int*)((byte*)(&enemy) + 52));
		Assert.Equal(19, *(int*)((byte*)(&enemy) + 56));
		Assert.Equal(191f, *(float*)(&enemy));
		Assert.Equal(713f, *(float*)((byte*)(&enemy) + 4));
		// The enemy marks its own cell with 100, and the cell it passed through at (3, 18) is left
		// clear.
		Assert.Equal(100, Module.MapGet(Module.Map, 4, 19));
		Assert.Equal(0, Module.MapGet(Module.Map, 3, 18));
	}

	[Fact]
	public void ACrushedEnemysAnimationEndsInStateSix()
	{
		NewField();
		Enemy enemy = NewEnemy(3, 19);
		*(int*)((byte*)(&enemy) + 36) = 8;
		*(int*)((byte*)(&enemy) + 48) = 5;
		// The enemy starts in state 5 with the counter at 36 set to 8. Five updates keep state 5
		// and bring the counter to 13, and two more reach state 6 with x still at 159, the column
		// 3 position.
		for (int frame = 0; frame < 5; frame++)
		{
			Module.EnemyUpdate(&enemy);
			Assert.Equal(5, *(int*)((byte*)(&enemy) + 48));
		}
		Assert.Equal(13, *(int*)((byte*)(&enemy) + 36));
		Module.EnemyUpdate(&enemy);
		Module.EnemyUpdate(&enemy);
		Assert.Equal(6, *(int*)((byte*)(&enemy) + 48));
		Assert.Equal(159f, *(float*)(&enemy));
	}

	[Theory]
	[InlineData(1, 32f, 64f, 32f)]
	[InlineData(6, 96f, 32f, 96f)]
	public void AThrowLetsTheBlockGoAndEndsIdle(int shape, float lift, float width, float height)
	{
		// The thrower is zeroed, not constructed, and the shared tick counter is reset, so the
		// step counts are the same on every run.
		Throw* thrower = (Throw*)Module.memset(Module.@new(176u), 0, 176u);
		*(float*)((byte*)thrower + 8) = 127f;
		*(float*)((byte*)thrower + 12) = 73f;
		Module.ThrowTicks = 0;
		Module.ThrowStart(thrower, shape);
		int frame = 0;
		// Byte 125 turning nonzero marks the moment the block is let go, which takes 33 steps for
		// both shapes. At that point the block is at x 95, lifted 32 or 96 above y 73, and its
		// size is 64 by 32 for shape 1 and 32 by 96 for shape 6.
		for (; frame < 100 && *((byte*)thrower + 125) == 0; frame++)
		{
			Module.ThrowAnimate(thrower);
		}
		Assert.Equal(33, frame);
		Assert.Equal(95f, *(float*)((byte*)thrower + 128));
		Assert.Equal(73f - lift, *(float*)((byte*)thrower + 132));
		Assert.Equal(width, *(float*)((byte*)thrower + 136));
		Assert.Equal(height, *(float*)((byte*)thrower + 140));
		Assert.Equal(13 + shape, *(int*)((byte*)thrower + 164));
		// Byte 124 clears 11 steps later, at 44, which ends the throw, and the word at 52 is back
		// to 0.
		for (; frame < 100 && *((byte*)thrower + 124) != 0; frame++)
		{
			Module.ThrowAnimate(thrower);
		}
		Assert.Equal(44, frame);
		Assert.Equal(0, *(int*)((byte*)thrower + 52));
		Module.ThrowDelete(thrower, 1u);
	}
}
