/*
 * Checks the board rules on small hand-made levels: generated maps form one region, a grid turns
 * level data into squares, lines and dots, closing a square claims it and keeps the turn, and the
 * computer picks sensible lines. Level builds row-major tile data, Grid loads it into a new
 * SCGrid, and Between finds the line two squares share. SCGrid.Lines is read as a static list, so
 * each fact builds its grid just before looking lines up.
 */
using System.Collections.Generic;
using System.Linq;
using DraviRia.Utils;
using Microsoft.Xna.Framework;
using Staking_Claims;
using Xunit;
using static TestGame;

public class GameRulesTests
{
	/// <summary>
	/// ActiveTiles counts the positive entries, as generated levels do (asserted below); Level(3,
	/// 2, 1, 1, 1, 1, 1, 0) has five active tiles and a blocker at index 5.
	/// </summary>
	static SCLevel Level(int p_width, int p_height, params int[] p_data)
	{
		return new SCLevel { Width = p_width, Height = p_height, Data = p_data, ActiveTiles = p_data.Count(v => v > 0) };
	}

	/// <summary>
	/// Needs TheGame's content, so it is only called inside Do, on the game's thread.
	/// </summary>
	static SCGrid Grid(SCLevel p_level)
	{
		SCGrid grid = new SCGrid(TheGame.Content);
		grid.SetLevel(p_level);
		return grid;
	}

	/// <summary>
	/// Single throws unless exactly one line touches both squares, so p_a and p_b must be
	/// neighbouring playable squares by row-major index; on a board three wide, 0 and 3 are one
	/// above the other.
	/// </summary>
	static SCLine Between(SCGrid p_grid, int p_a, int p_b)
	{
		return SCGrid.Lines.Single(l => l.Squares.Contains(p_grid.Squares[p_a]) && l.Squares.Contains(p_grid.Squares[p_b]));
	}

	[Fact]
	public void NewMapIsOneRegionWhoseTilesEachHaveAHorizontalAndAVerticalNeighbour()
	{
		for (int run = 0; run < 10; run++)
		{
			SCLevel level = SCLevel.Generate(11, 7, 1, 20);
			int[] d = level.Data;
			// Cells outside the 11 by 7 map count as off, so a border tile needs its neighbours
			// from inside the map.
			bool On(int x, int y) => x >= 0 && y >= 0 && x < 11 && y < 7 && d[y * 11 + x] > 0;

			Assert.Equal(77, d.Length);
			Assert.Equal(d.Count(v => v > 0), level.ActiveTiles);
			Assert.True(level.ActiveTiles < 77);
			for (int i = 0; i < d.Length; i++)
			{
				int x = i % 11, y = i / 11;
				if (On(x, y))
					Assert.True((On(x - 1, y) || On(x + 1, y)) && (On(x, y - 1) || On(x, y + 1)), "tile " + i);
			}

			// Depth-first flood fill from the first active tile over four-way neighbours; reaching
			// exactly ActiveTiles cells shows there is a single region.
			HashSet<int> reached = new HashSet<int>();
			Stack<int> open = new Stack<int>(new[] { System.Array.FindIndex(d, v => v > 0) });
			while (open.Count > 0)
			{
				int i = open.Pop();
				if (!reached.Add(i))
					continue;
				int x = i % 11, y = i / 11;
				foreach ((int nx, int ny) in new[] { (x - 1, y), (x + 1, y), (x, y - 1), (x, y + 1) })
					if (On(nx, ny))
						open.Push(ny * 11 + nx);
			}
			Assert.Equal(level.ActiveTiles, reached.Count);

			// A hole picked on a cell that is already a hole is picked again, so each one asked for is made.
			SCLevel holed = SCLevel.Generate(11, 7, 4, 0);
			Assert.Equal(4, holed.Data.Count(v => v == 0));
			// 77 cells less 4 holes leaves 73.
			Assert.Equal(73, holed.ActiveTiles);
		}
	}

	[Fact]
	public void BoardHasASquareATileOneSharedLineAnEdgeAndDotsOnlyAtPlayableCorners() => Do(() =>
	{
		SCGrid grid = Grid(Level(3, 2, 1, 1, 1, 1, 1, 0));

		Assert.Equal(6, grid.Squares.Count);
		Assert.Equal(new[] { false, false, false, false, false, true }, grid.Squares.Select(s => s.IsBlocker()));
		// Edges between playable squares: 0-1, 1-2, 3-4, 0-3, 1-4; the blocker takes none.
		Assert.Equal(5, SCGrid.Lines.Count);
		foreach (SCLine line in SCGrid.Lines)
		{
			Assert.Equal(2, line.Squares.Distinct().Count());
			Assert.All(line.Squares, s => Assert.Contains(line, s.Lines));
			Assert.All(line.Points, p => Assert.Contains(line, p.Lines));
		}
		// Square 0 has lines to 1 and 3, square 1 to 0, 2 and 4, square 2 only to 1 since the
		// blocker lies below it, squares 3 and 4 two each, the blocker none.
		Assert.Equal(new[] { 2, 3, 1, 2, 2, 0 }, grid.Squares.Select(s => s.Lines.Count));
		Assert.All(grid.Points, p => Assert.Contains(p.Squares, s => !s.IsBlocker()));
		Assert.DoesNotContain(grid.Points, p => p.Position == new Vector3(240, 160, 0));

		// A blocker in the first column has no left neighbour: it joins neither the blocker above nor the row above's last.
		SCGrid column = Grid(Level(3, 2, 0, 1, 0, 0, 1, 1));
		Assert.Equal(new[] { 1, 1, 1 }, new[] { 0, 2, 3 }.Select(i => column.Squares[i].BlockType));
	});

	[Fact]
	public void ClosingASquareClaimsItAndKeepsTheTurnAnyOtherLinePassesIt() => Do(() =>
	{
		SCPlayer red = new SCPlayer(Color.Red), blue = new SCPlayer(Color.Blue);
		SCLevel level = Level(3, 2, 1, 1, 1, 1, 1, 1);
		ScreenGame.setGameValues(level, new List<SCPlayer> { red, blue });
		SCGrid grid = Grid(level);
		GameTime time = Time(1, 0.016);

		Assert.True(Between(grid, 0, 1).PutDown(red, time));
		Assert.Same(blue, ScreenGame.CurrentPlayer);
		Assert.Null(grid.Squares[0].Owner);

		// With 0-1 and 0-3 down, both lines of corner square 0 are taken: blue owns it, scores 1,
		// tints it with its colour at 0.7 and keeps the turn.
		Assert.True(Between(grid, 0, 3).PutDown(blue, time));
		Assert.Same(blue, grid.Squares[0].Owner);
		Assert.Equal(Color.Blue * 0.7f, ((GTImage)Get(grid.Squares[0], "m_image")).Tint);
		Assert.Equal(1, blue.m_score);
		Assert.Same(blue, ScreenGame.CurrentPlayer);

		// A line already down is refused and keeps its first owner.
		Assert.False(Between(grid, 0, 1).PutDown(blue, time));
		Assert.Equal(1, blue.m_score);
		Assert.Same(red, Between(grid, 0, 1).Owner);

		// Clearing the flag first shows that a line closing nothing still sets it as the turn
		// passes back to red.
		Set(typeof(ScreenGame), "m_AwardGold", false);
		Assert.True(Between(grid, 2, 5).PutDown(blue, time));
		Assert.Same(red, ScreenGame.CurrentPlayer);
		Assert.True((bool)Get(typeof(ScreenGame), "m_AwardGold"));
		Assert.False(grid.IsFinished());
	});

	/// <summary>A match of red against the computer (blue) on p_level's board.</summary>
	static (SCAI, SCPlayer, SCPlayer, SCGrid) AgainstTheComputer(SCLevel p_level)
	{
		SCAI ai = new SCAI();
		SCPlayer red = new SCPlayer(Color.Red), blue = new SCPlayer(Color.Blue, ai);
		ScreenGame.setGameValues(p_level, new List<SCPlayer> { red, blue });
		return (ai, red, blue, Grid(p_level));
	}

	[Fact]
	public void ComputerTakesASquareWhenItCanAndDrawsItsLineOverTime() => Do(() =>
	{
		(SCAI ai, SCPlayer red, SCPlayer blue, SCGrid grid) = AgainstTheComputer(Level(3, 2, 1, 1, 1, 1, 1, 1));
		Between(grid, 0, 1).PutDown(red, Time(1, 0.016));
		// After red's 0-1, square 0 needs only 0-3, and the first move call picks it without
		// putting it down yet.
		SCAI.difficulty = SCAI.EASY;
		blue.PlayMove(grid, Time(1, 0.5));
		SCLine taken = Between(grid, 0, 3);
		Assert.Same(taken, ai.currentLine);

		// The line is drawn over several calls: half a second on, its end has moved 35% of the way
		// from its first dot to its second.
		blue.PlayMove(grid, Time(1.5, 0.5));
		Assert.False(taken.IsPutDown);
		Vector3 start = taken.Points[0].Position, end = taken.Points[1].Position;
		Assert.Equal(Vector3.Lerp(start, end, 0.35f), ai.lineCurrentEnd);
		// Two more calls finish the stroke, put the line down, claim square 0 and clear the pick.
		blue.PlayMove(grid, Time(2, 0.5));
		blue.PlayMove(grid, Time(2.5, 0.5));
		Assert.True(taken.IsPutDown);
		Assert.Same(blue, grid.Squares[0].Owner);
		Assert.Null(ai.currentLine);
	});

	[Fact]
	public void ComputerOnTheHardestLevelTakesAnyFreeSquareAndHandsNoneOverWhenItNeedNot() => Do(() =>
	{
		(SCAI ai, SCPlayer red, SCPlayer blue, SCGrid grid) = AgainstTheComputer(Level(3, 2, 1, 1, 1, 1, 1, 1));
		SCAI.difficulty = SCAI.BRUTAL;

		// Every line but 1-4 leaves a corner square one side from closing.
		ai.PlayMove(blue, grid, Time(1, 0.016));
		Assert.Same(Between(grid, 1, 4), ai.currentLine);

		// Clearing the pick makes the next call choose afresh.
		ai.currentLine = null;
		Between(grid, 0, 1).PutDown(red, Time(1, 0.016));
		ai.PlayMove(blue, grid, Time(1, 0.016));
		Assert.Same(Between(grid, 0, 3), ai.currentLine);
	});

	[Fact]
	public void ComputerForcedToHandASquareOverOnTheHarderLevelsHandsOneWithoutGold() => Do(() =>
	{
		(SCAI ai, SCPlayer red, SCPlayer blue, SCGrid grid) = AgainstTheComputer(Level(2, 2, 1, 1, 1, 1));
		for (int i = 0; i < 4; i++)
			Set(grid.Squares[i], "m_goldValue", i == 0 ? 3 : 0);
		SCAI.difficulty = SCAI.BRUTAL;

		// Every line leaves two squares one side from closing; the lines beside the gold are kept back.
		ai.PlayMove(blue, grid, Time(1, 0.016));
		// The chosen line borders neither side of the gold square.
		Assert.DoesNotContain(grid.Squares[0], ai.currentLine.Squares);
	});
}
