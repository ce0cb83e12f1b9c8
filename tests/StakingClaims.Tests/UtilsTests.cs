/*
 * Tests the UI toolkit on its own: how nodes derive world position, scale and bounds from their
 * parents and anchor, in which order children draw, how buttons and toggles react to touches,
 * where a caption is drawn, how the screen manager drives the current scene, and how labels size
 * and Clamp and Lerp behave. Facts that need graphics, content or the touch panel run inside Do on
 * the game's thread; the node and toggle facts run directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DraviRia.Utils;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Staking_Claims;
using Xunit;
using static TestGame;

public class UtilsTests
{
	[Fact]
	public void WorldPositionScaleAndBoundsFollowTheParentsAndTheAnchor()
	{
		GTNode parent = new GTNode { Position = new Vector3(100, 50, 0), LocalScaleF = 2 };
		GTNode child = new GTNode { Size = new Vector2(40, 20), Anchor = Anchor.Center };
		parent.AddChild(child);
		child.LocalPosition = new Vector3(10, 20, 0);

		// World position is the parent's plus local times the parent's scale: (100 + 10 * 2, 50 +
		// 20 * 2) = (120, 90).
		Assert.Equal(new Vector3(120, 90, 0), child.Position);
		Assert.Equal(new Vector3(2, 2, 1), child.Scale);
		// The 40 by 20 size scales to 80 by 40; a centre anchor puts the position in the middle,
		// so the left is 120 - 40 = 80 and the top is 90 - 20 = 70.
		Assert.Equal(new Rectangle(80, 70, 80, 40), child.Bounds);
		child.Anchor = Anchor.BottomRight;
		// A bottom-right anchor puts the position at that corner: 120 - 80 = 40 and 90 - 40 = 50.
		Assert.Equal(new Rectangle(40, 50, 80, 40), child.Bounds);

		child.Position = new Vector3(200, 100, 0);
		// Setting a world position inverts the transform: (200 - 100) / 2 = 50 and (100 - 50) / 2
		// = 25; once removed, the child's world position is its local one.
		Assert.Equal(new Vector3(50, 25, 0), child.LocalPosition);
		child.RemoveFromParent();
		Assert.Empty(parent.Children);
		Assert.Equal(new Vector3(50, 25, 0), child.Position);

		// Children draw lowest Z first, and those that share a Z keep their order from frame to frame.
		List<GTNode> drawn = new List<GTNode>();
		DrawnNode[] crowd = new DrawnNode[20];
		for (int i = 0; i < crowd.Length; i++)
			parent.AddChild(crowd[i] = new DrawnNode { Drawn = drawn, LocalPosition = new Vector3(0, 0, i == 0 ? 2 : 1) });
		parent.Draw(null);
		parent.Draw(null);
		// The nineteen children at Z 1 draw in the order added and the one at Z 2 last, the same
		// on both passes.
		GTNode[] frame = crowd.Skip(1).Append(crowd[0]).ToArray();
		Assert.Equal(frame.Concat(frame), drawn);
	}

	/// <summary>
	/// Records the order in which nodes are drawn instead of drawing them.
	/// </summary>
	class DrawnNode : GTNode
	{
		public List<GTNode> Drawn;

		public override void Draw(SpriteBatch p_spriteBatch) { Drawn.Add(this); }
	}

	[Fact]
	public void AButtonClicksOnlyWhenReleasedWhereItWasPressedAndADisabledOneIgnoresTouches() => Do(() =>
	{
		GTNode root = new GTNode();
		GTButton a = new GTButton { Size = new Vector2(100, 100) };
		GTButton b = new GTButton { Size = new Vector2(100, 100), Position = new Vector3(200, 0, 0) };
		root.AddChild(a);
		root.AddChild(b);
		List<string> said = new List<string>();
		a.EvtTouchDown += (s, e) => said.Add("a down");
		a.EvtTouchUp += (s, e) => said.Add("a up");
		a.EvtClick += (s, e) => said.Add("a click");
		b.EvtClick += (s, e) => said.Add("b click");

		void Touches(int p_id, float p_pressX, float p_releaseX)
		{
			Touch(p_id, TouchLocationState.Pressed, new Vector2(p_pressX, 50));
			GTInput.Update(root);
			Touch(p_id, TouchLocationState.Released, new Vector2(p_releaseX, 50));
			GTInput.Update(root);
		}

		// Pressing inside a makes it Active; releasing there raises down, up and then click, and
		// returns it to Normal.
		Touch(1, TouchLocationState.Pressed, new Vector2(50, 50));
		GTInput.Update(root);
		Assert.Equal(GTButton.ButtonState.Active, a.getState());
		Touch(1, TouchLocationState.Released, new Vector2(50, 50));
		GTInput.Update(root);
		Assert.Equal(new[] { "a down", "a up", "a click" }, said);
		Assert.Equal(GTButton.ButtonState.Normal, a.getState());

		said.Clear();
		// Pressed on a and released over b at x 250: a gets down and up but no click, and b no
		// click since it was not pressed.
		Touches(2, 50, 250);
		Assert.Equal(new[] { "a down", "a up" }, said);

		said.Clear();
		// An inactive button raises nothing and shows as Disabled; a disabled one also ignores
		// touches.
		a.Active = false;
		Touches(3, 50, 50);
		Assert.Empty(said);
		Assert.Equal(GTButton.ButtonState.Disabled, a.getState());

		b.Enabled = false;
		Touches(4, 250, 250);
		Assert.Empty(said);

		// A caption is drawn in the middle of the button's box.
		GTButton captioned = new GTButton { Size = new Vector2(200, 100), Position = new Vector3(300, 200, 0), Text = "OK", Font = SCGame.font };
		using RenderTarget2D target = new RenderTarget2D(TheGame.GraphicsDevice, 1024, 600);
		using SpriteBatch batch = new SpriteBatch(TheGame.GraphicsDevice);
		TheGame.GraphicsDevice.SetRenderTarget(target);
		TheGame.GraphicsDevice.Clear(Color.Transparent);
		batch.Begin();
		captioned.Draw(batch);
		batch.End();
		TheGame.GraphicsDevice.SetRenderTarget(null);
		Color[] pixels = new Color[1024 * 600];
		target.GetData(pixels);
		int[] red = Enumerable.Range(0, pixels.Length).Where(i => pixels[i].R > 128).ToArray();
		// Their average should fall near the box's centre, (300 + 100, 200 + 50) = (400, 250),
		// within 20 pixels.
		Assert.InRange(red.Average(i => i % 1024), 380, 420);
		Assert.InRange(red.Average(i => i / 1024), 230, 270);
	});

	[Fact]
	public void AToggleFlipsOnEachClickAndKeepsItsLookThroughTouches()
	{
		GTToggleButton toggle = new GTToggleButton();
		int clicks = 0;
		toggle.EvtClick += (s, e) => clicks++;

		// Touch down leaves a toggle Normal; a click flips IsOn and shows it Active, and touch up
		// keeps that look.
		toggle.OnTouchDown();
		Assert.Equal(GTButton.ButtonState.Normal, toggle.getState());
		toggle.OnClick();
		Assert.True(toggle.IsOn);
		Assert.Equal(GTButton.ButtonState.Active, toggle.getState());
		toggle.OnTouchUp();
		Assert.Equal(GTButton.ButtonState.Active, toggle.getState());
		toggle.OnClick();
		Assert.False(toggle.IsOn);
		Assert.Equal(2, clicks);

		// An inactive toggle neither flips nor raises EvtClick.
		toggle.Active = false;
		toggle.OnClick();
		Assert.False(toggle.IsOn);
		Assert.Equal(2, clicks);
	}

	/// <summary>
	/// Counts each call the screen manager makes; End still runs the base End.
	/// </summary>
	class CountingScreen : GTScreen
	{
		public int Updates, Draws, Resumes, Ends;

		public CountingScreen(string p_id) : base(TheGame.Content, TheGame.GraphicsDevice, p_id) { }
		public override void Update(GameTime p_gameTime) { Updates++; }
		public override void Draw(GameTime p_gameTime) { Draws++; }
		public override void Resume() { Resumes++; }
		public override void End() { Ends++; base.End(); }
	}

	[Fact]
	public void TheScreenStackUpdatesDrawsAndResumesOnlyTheCurrentScene() => Do(() =>
	{
		GTScreenManager manager = new GTScreenManager();
		CountingScreen menu = new CountingScreen("menu"), game = new CountingScreen("game");
		manager.PushScreen(menu);
		manager.PushScreen(game);
		// Both screens are pushed, but only the current scene gets updated, drawn and resumed.
		manager.setCurrentSceneID("menu");
		manager.Update(Time(1, 0.1));
		manager.Draw(Time(1, 0.1));
		Assert.Equal((1, 1, 1), (menu.Updates, menu.Draws, menu.Resumes));
		Assert.Equal((0, 0, 0), (game.Updates, game.Draws, game.Resumes));

		// Popping ends the top screen and resumes the menu again.
		manager.PopScreen();
		Assert.Equal(1, game.Ends);
		Assert.Equal(2, menu.Resumes);
	});

	[Fact]
	public void ALabelSizesToItsTextAndAClampAndLerpKeepTheirRanges() => Do(() =>
	{
		GTLabel label = new GTLabel(SCGame.font);
		label.Text = "Gold 12";
		// A label's size is its text measured in its font, and empty text gives zero size.
		Assert.Equal(SCGame.font.MeasureString("Gold 12"), label.Size);
		label.Text = "";
		Assert.Equal(Vector2.Zero, label.Size);

		// Clamp keeps values within 0 to 3 inclusive; Lerp is not clamped, so 0 + (10 - 0) * 1.5 =
		// 15 and 5 + (10 - 5) * 0.5 = 7.5.
		Assert.Equal(3, 5.Clamp(0, 3));
		Assert.Equal(0, (-1).Clamp(0, 3));
		Assert.Equal(2, 2.Clamp(0, 3));
		Assert.Equal(15f, GTExtensions.Lerp(0, 10, 1.5));
		Assert.Equal(7.5f, GTExtensions.Lerp(5, 10, 0.5));
	});
}
