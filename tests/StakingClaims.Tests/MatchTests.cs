/*
 * Drives whole matches through the real screens (menu, level select, game, results, credits) with
 * the taps, drags and frames of TestGame. It checks coins flying to a claimed square's owner,
 * results counting up, the difficulty choice, the tutorial, the toolbar, the games-played counter
 * and the analytics lines the game prints to the console. Static state such as ScreenGame.players,
 * SCAI.difficulty and the stored games-played count carries from fact to fact, so each fact sets
 * what it relies on, usually through StartMatch.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DraviRia.Utils;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Staking_Claims;
using Xunit;
using static TestGame;

public class MatchTests
{
	/// <summary>Lands every coin in flight, as the game's frames would over a few seconds.</summary>
	static void LandCoins()
	{
		// At most 80 steps of 0.05 s, four seconds of game time, stopping as soon as no gold is
		// left in flight.
		for (int step = 1; step <= 80 && SCParticleSystem.GoldInSystem(); step++)
			SCParticleSystem.UpdateParticles(Time(1000 + step * 0.05, 0.05));
	}

	[Fact]
	public void GoldOfAClaimedSquareFliesToItsOwnersHatAndTheMatchEndsOnResultsOnceAllHasLanded() => Do(() =>
	{
		ScreenGame screen = StartMatch();
		SCGrid grid = Grid(screen);
		SCPlayer red = ScreenGame.players[0];
		// Putting down every line of one gold square claims it for red; owed sums over all red's
		// squares because those lines can close a neighbour as well.
		SCSquare gold = grid.Squares.First(s => !s.IsBlocker() && s.GoldValue() > 0);
		foreach (SCLine line in gold.Lines)
			line.PutDown(red, Time(1, 0.016));
		Assert.Same(red, gold.Owner);
		int owed = grid.Squares.Where(s => s.Owner == red).Sum(s => s.GoldValue());
		// Emptying the particle system first means only coins from this award are counted.
		SCParticleSystem.reset();

		// Raising the flag makes the next frame award gold for claimed squares.
		Set(typeof(ScreenGame), "m_AwardGold", true);
		Frames(1);
		// One coin per gold unit, each addressed to owner 0, red's index; red's gold rises only as
		// coins land.
		Assert.Equal(owed, SCParticleSystem.particleList.Count(p => p.alive && p.Type == ParticleData.type.gold && p.owner == 0));
		Assert.Equal(0, red.m_gold);
		LandCoins();
		Assert.Equal(owed, red.m_gold);
		Assert.True(SCAudioManager.isEffectPlaying("casey_coins_shaken_02"));

		// Putting every line down finishes the board; lines already down are refused and change
		// nothing.
		foreach (SCLine line in SCGrid.Lines.ToList())
			line.PutDown(red, Time(1, 0.016));
		Assert.True(grid.IsFinished());
		Set(typeof(ScreenGame), "m_AwardGold", true);
		// While the last award's coins are still flying, the game screen stays and no finish is
		// logged.
		string finished = Output(() => Frames(2));
		Assert.Equal("gameScreen", Scene);
		Assert.DoesNotContain("Game Finished", finished);
		LandCoins();
		// Once the coins land, one frame moves to Results and logs the final score and gold.
		finished = Output(() => Frames(1));
		Assert.Equal("Results", Scene);
		Assert.Contains("Flurry: event Game Finished {AI Level=Human, P1 Score=" + red.m_score + ", P1 Gold=" + red.m_gold, finished);
		Assert.True(SCAudioManager.isEffectPlaying("robin_positive_banjo_01"));
	});

	[Fact]
	public void ResultsNameTheHigherTotalAndCountUpToTheExactTotals() => Do(() =>
	{
		SCPlayer red = new SCPlayer(Color.Red), blue = new SCPlayer(Color.Blue);
		// Results read the totals from ScreenGame.players, so setting these fields is enough to
		// feed it.
		ScreenGame.players = new List<SCPlayer> { red, blue };
		red.m_score = 5; red.m_gold = 4;
		blue.m_score = 7; blue.m_gold = 1;
		SCGame.setScene("Results");
		GTScreen results = Screen("Results");
		// Reads a label's text by field name.
		string Label(string p_name) => ((GTLabel)Get(results, p_name)).Text;

		// m_winner is a 1-based player number: red's 9 against blue's 8 gives 1, while the shown
		// total is still counting up toward 9.
		results.Update(Time(1, 2.5));
		Assert.Equal(1, (int)Get(results, "m_winner"));
		Assert.InRange(int.Parse(Label("lblP1Total")), 1, 8);
		// By four seconds every label shows its exact value: 5 + 4 = 9 and 7 + 1 = 8.
		results.Update(Time(4, 2.5));
		Assert.Equal(new[] { "5", "4", "9", "7", "1", "8" },
			new[] { "lblP1Score", "lblP1Gold", "lblP1Total", "lblP2Score", "lblP2Gold", "lblP2Total" }.Select(Label));

		// The winner is worked out again on each update: blue now has 7 + 3 = 10 against 9.
		blue.m_gold = 3;
		results.Update(Time(5, 0.1));
		Assert.Equal(2, (int)Get(results, "m_winner"));
		Tap((GTNode)Button(results, "menuButtonClick"));
		Assert.Equal("Menu", Scene);
	});

	[Fact]
	public void OnePlayerLeadsThroughTheMapToTheDifficultyChoiceWithCowboyFirst() => Do(() =>
	{
		GamesPlayed = 1;
		SCGame.setScene("Menu");
		Frames(1);
		// One player makes red human and blue the computer.
		Tap((GTNode)Get(Screen("Menu"), "button1P"));
		Assert.Equal("LevelSelect", Scene);
		Assert.True(MenuScreen.players[0].IsHuman());
		Assert.False(MenuScreen.players[1].IsHuman());

		GTScreen select = Screen("LevelSelect");
		GTNode preview = (GTNode)Get(select, "mapNode");
		SCLevel first = (SCLevel)Get(select, "m_level");
		// Generating makes a new level and swaps the map preview for a new node, leaving exactly
		// one in the map screen.
		Tap((GTNode)Get(select, "mapSelect_generateLevelButton"));
		GTNode mapScreen = (GTNode)Get(select, "mapScreenNode");
		Assert.NotSame(first, Get(select, "m_level"));
		Assert.DoesNotContain(preview, mapScreen.Children);
		Assert.Single(mapScreen.Children, c => c == Get(select, "mapNode"));

		// Next stays on LevelSelect and shows the four difficulty toggles, medium selected.
		Tap((GTNode)Get(select, "mapSelect_nextButton"));
		Assert.Equal("LevelSelect", Scene);
		GTToggleButton[] levels = new[] { "btn_easyAI", "btn_medAI", "btn_hardAI", "btn_brutalAI" }.Select(n => (GTToggleButton)Get(select, n)).ToArray();
		Assert.Equal(new[] { false, true, false, false }, levels.Select(b => b.IsOn));

		// The toggles act as one group: turning hard on turns medium off and sets SCAI.difficulty.
		Tap(levels[2]);
		Assert.Equal(new[] { false, false, true, false }, levels.Select(b => b.IsOn));
		Assert.Equal(SCAI.HARD, SCAI.difficulty);

		// Confirming starts the match on the level chosen on the map, against the computer.
		Tap((GTNode)Get(select, "btn_confirmAISelection"));
		Frames(1);
		Assert.Equal("gameScreen", Scene);
		Assert.Same(Get(select, "m_level"), ScreenGame.level);
		Assert.False(ScreenGame.players[1].IsHuman());

		// Left on the difficulty choice, the screen starts a match of two humans at once and shows the map next time.
		SCGame.setScene("LevelSelect");
		Tap((GTNode)Get(select, "mapSelect_nextButton"));
		SCGame.setScene("Menu");
		Tap((GTNode)Get(Screen("Menu"), "button2P"));
		Assert.Equal("gameScreen", Scene);
		// TMNode holds whichever of the two screens shows; after the match it holds the map again.
		GTNode top = (GTNode)Get(select, "TMNode");
		Assert.Contains(mapScreen, top.Children);
		Assert.DoesNotContain((GTNode)Get(select, "difficultyScreenNode"), top.Children);
	});

	[Fact]
	public void OnATallerScreenTheScreensLeaveTheWoodBarItsOwnHeight() => Do(() =>
	{
		// The scale and back-buffer height are saved and restored in finally, and content is
		// reloaded, so later facts see the normal layout.
		Vector3 scale = SCGame.Scale;
		int height = SCGame.graphics.PreferredBackBufferHeight;
		// LoadContent is protected, so it is reached by reflection.
		MethodInfo load = typeof(SCGame).GetMethod("LoadContent", BindingFlags.Instance | BindingFlags.NonPublic);
		SCGame.Scale = new Vector3(1, 2, 1);
		SCGame.graphics.PreferredBackBufferHeight = 1200;
		try
		{
			load.Invoke(TheGame, null);
			// On a 1200-pixel-high screen a bar 100 pixels high, for example, would give 1 - 100 /
			// 1200, about 0.917.
			Assert.Equal(1 - TheGame.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("IOS/wood_bar").Height / 1200f, SCGame.ScaleAdAdjusted.Y);
		}
		finally
		{
			SCGame.Scale = scale;
			SCGame.graphics.PreferredBackBufferHeight = height;
			load.Invoke(TheGame, null);
		}
	});

	[Fact]
	public void CreditsOpenFromTheMenuAndGoBack() => Do(() =>
	{
		SCGame.setScene("Menu");
		Frames(1);
		Tap((GTNode)Get(Screen("Menu"), "creditsButton"));
		Assert.Equal("Credits", Scene);
		Tap((GTNode)Get(Screen("Credits"), "m_btnReturnToMenu"));
		Assert.Equal("Menu", Scene);
	});

	[Fact]
	public void TwoPlayersGoFromTheMapStraightIntoAMatchOfTwoHumans() => Do(() =>
	{
		// Starting a two-player match logs its start and plays the level chosen on the map.
		string said = Output(() => StartMatch());
		Assert.Contains("Flurry: event GameStarted2Player", said);
		Assert.True(ScreenGame.players.All(p => p.IsHuman()));
		Assert.Same(Get(Screen("LevelSelect"), "m_level"), ScreenGame.level);

		SCGame.setScene("LevelSelect");
		// Button finds the button by the name of its click handler.
		Tap(Button(Screen("LevelSelect"), "backToMenuButtonClick"));
		Assert.Equal("Menu", Scene);
	});

	[Fact]
	public void AHumanDragsALineFromDotToDotAndTheComputerAnswers() => Do(() =>
	{
		ScreenGame screen = StartMatch(p_onePlayer: true);
		SCGrid grid = Grid(screen);
		SCLine line = SCGrid.Lines.First();
		// Dragging from one dot of a line to the other puts that line down for the first player.
		Drag(line.Points[0].Position2D, line.Points[1].Position2D);
		Assert.True(line.IsPutDown);
		Assert.Same(ScreenGame.players[0], line.Owner);

		SCAI ai = ScreenGame.players[1].m_AI;
		// Frames use real elapsed time, so sleeping between them lets the computer's timed stroke
		// progress; up to 400 frames are allowed for its line to land.
		for (int frame = 0; frame < 400 && SCGrid.Lines.Distinct().Count(l => l.IsPutDown) < 2; frame++)
		{
			Frames(1);
			System.Threading.Thread.Sleep(10);
		}
		Assert.Contains(SCGrid.Lines, l => l.IsPutDown && l.Owner == ScreenGame.players[1]);
	});

	[Fact]
	public void ToolbarRetriesTheSameLevelGoesHomeAndSwitchesSoundAndMusic() => Do(() =>
	{
		ScreenGame screen = StartMatch();
		SCLevel level = ScreenGame.level;
		SCGrid before = Grid(screen);
		// Non-zero totals show that retry clears them.
		ScreenGame.players[0].m_score = 3;
		ScreenGame.players[1].m_gold = 2;

		// Switching effects off and updating before switching them back on lets the following
		// check see the sound of the retry tap itself.
		SCAudioManager.setEffectsOnOff(false);
		SCAudioManager.Update();
		SCAudioManager.setEffectsOnOff(true);
		// Retry keeps the level but builds a new grid, clears every score and gold, and leaves no
		// line down.
		Tap(Button(screen, "retryButtonClick"));
		Assert.True(SCAudioManager.isEffectPlaying("menu_button"));
		Assert.Same(level, ScreenGame.level);
		Assert.NotSame(before, Grid(screen));
		Assert.True(ScreenGame.players.All(p => p.m_score == 0 && p.m_gold == 0));
		Assert.DoesNotContain(SCGrid.Lines, l => l.IsPutDown);

		// Each toolbar switch flips its setting, and a second tap flips it back.
		Tap(Button(screen, "toggleEffects"));
		Assert.False(SCAudioManager.FXEnabled);
		Tap(Button(screen, "toggleEffects"));
		Assert.True(SCAudioManager.FXEnabled);
		Tap(Button(screen, "toggleMusic"));
		Assert.False(SCAudioManager.MusicEnabled);
		Tap(Button(screen, "toggleMusic"));
		Assert.True(SCAudioManager.MusicEnabled);

		// Quitting to the menu logs the human match and its zeroed totals.
		string said = Output(() => Tap(Button(screen, "menuButtonClick")));
		Assert.Equal("Menu", Scene);
		Assert.Contains("Flurry: event Game Quit {AI Level=Human, P1 Score=0, P1 Gold=0, P2 Score=0, P2 Gold=0}", said);
	});

	[Fact]
	public void TutorialShowsOnTheFirstMatchOnlyTurnsAPageATapAndHoldsBackMoves() => Do(() =>
	{
		// A games-played count of 0 brings up the tutorial on the first page.
		ScreenGame screen = StartMatch(p_gamesPlayed: 0);
		TutorialScreen tutorial = (TutorialScreen)Get(screen, "m_tutorial");
		GTButton page = (GTButton)Get(tutorial, "m_tutorialScreen");
		Texture2DNames(tutorial, page, 0);
		Assert.True(tutorial.IsActive);

		SCLine line = SCGrid.Lines.Last();
		// Moves are held back while the tutorial shows.
		Drag(line.Points[0].Position2D, line.Points[1].Position2D);
		Assert.False(line.IsPutDown);

		// Each tap turns a page; the tap on the last page closes the tutorial and detaches it.
		Tap(page);
		Texture2DNames(tutorial, page, 1);
		Tap(page);
		Texture2DNames(tutorial, page, 2);
		Tap(page);
		Assert.False(tutorial.IsActive);
		Assert.Null(tutorial.Parent);
		Drag(line.Points[0].Position2D, line.Points[1].Position2D);
		Assert.True(line.IsPutDown);

		// After a match has been counted, retry shows no tutorial; with the count set back to 0 it
		// shows again, and its close button hides it.
		Tap(Button(screen, "retryButtonClick"));
		Assert.False(tutorial.IsActive);

		GamesPlayed = 0;
		Tap(Button(screen, "retryButtonClick"));
		Assert.True(tutorial.IsActive);
		Tap(Button(tutorial, "OnBtnClose"));
		Assert.False(tutorial.IsActive);
	});

	/// <summary>
	/// Asserts that the page button's normal image is tutorial page p_shown.
	/// </summary>
	static void Texture2DNames(TutorialScreen p_tutorial, GTButton p_page, int p_shown)
	{
		Microsoft.Xna.Framework.Graphics.Texture2D[] pages = (Microsoft.Xna.Framework.Graphics.Texture2D[])Get(p_tutorial, "m_screens");
		Assert.Same(pages[p_shown], ((Microsoft.Xna.Framework.Graphics.Texture2D[])Get(p_page, "m_images"))[(int)GTButton.ButtonState.Normal]);
	}

	[Fact]
	public void EachMatchCountsAGamePlayedAndEveryFourthReturnToTheMenuAsksForAnInterstitial() => Do(() =>
	{
		// Starting a match counts a game played: 6 becomes 7, retry makes 8, and quitting to the
		// menu makes 9.
		StartMatch(p_gamesPlayed: 6);
		Assert.Equal(7, GamesPlayed);
		Tap(Button(Screen("gameScreen"), "retryButtonClick"));
		Assert.Equal(8, GamesPlayed);

		string said = Output(() => Tap(Button(Screen("gameScreen"), "menuButtonClick")));
		// That return to the menu asks for an interstitial; moving to the menu again without a new
		// match asks for none.
		Assert.Contains("Chartboost: showInterstitial", said);
		Assert.Equal(9, GamesPlayed);
		said = Output(() => { SCGame.setScene("Menu"); Frames(1); });
		Assert.DoesNotContain("showInterstitial", said);
	});

	[Fact]
	public void OnePlayerMatchLogsItsStartTheChosenLevelAndAQuitToFlurry() => Do(() =>
	{
		// A one-player start logs the match and the difficulty then in SCAI.difficulty, and
		// quitting logs the same difficulty.
		string said = Output(() => StartMatch(p_onePlayer: true));
		Assert.Contains("Flurry: event GameStarted1Player", said);
		Assert.Contains("Flurry: event AI Level Selected {AI Level=" + SCAI.difficulty + "}", said);
		said = Output(() => Tap(Button(Screen("gameScreen"), "menuButtonClick")));
		Assert.Contains("Flurry: event Game Quit {AI Level=" + SCAI.difficulty + ", P1 Score=", said);
		// Logging an event prints it to the console in the form the other facts look for.
		Assert.Contains("Flurry: event Tapped", Output(() => FlurryAndroid.Flurry.LogEvent("Tapped")));
	});

	[Fact]
	public void EffectsPlayByNameUnlessSwitchedOffAndMusicPausesWithItsSetting() => Do(() =>
	{
		// With effects off, playing a sound does nothing; back on, it plays until stopped by name.
		SCAudioManager.setEffectsOnOff(false);
		SCAudioManager.Update();
		SCAudioManager.playEffect("menu_button");
		Assert.False(SCAudioManager.isEffectPlaying("menu_button"));
		SCAudioManager.setEffectsOnOff(true);
		SCAudioManager.playEffect("menu_button");
		Assert.True(SCAudioManager.isEffectPlaying("menu_button"));
		SCAudioManager.StopSoundEffect("menu_button");
		Assert.False(SCAudioManager.isEffectPlaying("menu_button"));

		SCGame.setScene("Menu");
		// Entering the menu starts the music, and the music setting pauses and resumes the player.
		Assert.Equal(MediaState.Playing, MediaPlayer.State);
		SCAudioManager.setMusicOnOff(false);
		Assert.Equal(MediaState.Paused, MediaPlayer.State);
		SCAudioManager.setMusicOnOff(true);
		Assert.Equal(MediaState.Playing, MediaPlayer.State);
	});
}
