/*
 * Checks the game rules through GameScene. A press while a symbol is inside scores and makes it
 * glow. A press on an empty ring is used up until Space is released. Hits after the end trigger do
 * not count. The ring keeps colliding while any shape remains inside. SetSignal switches the
 * visible child and height while keeping the first colour.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Throws for an Empty symbol, because Shape returns null, so it is used only on Dot or Dash
	/// symbols.
	/// </summary>
	static Material Look(BoopBoardSignalScript symbol) => GameScene.Shape(symbol).GetComponent<Renderer>().material;

	[Fact]
	public void PressWithSymbolInsideScoresAndGlows()
	{
		var game = new GameScene("-");
		game.Pass(game.Symbols[0]);
		Assert.Equal(1, game.Controller.Score);
		Assert.Equal(Color.white, Look(game.Symbols[0]).GetColor("_EmissionColor"));
	}

	[Fact]
	public void PressWithNothingInsideIsUsedUpUntilTheKeyIsLetGo()
	{
		var game = new GameScene(".");
		var shape = GameScene.Shape(game.Symbols[0]);
		// Space goes down before the shape enters; holding it through the stay scores nothing, and
		// only a release followed by a fresh press scores.
		game.Frame(false);
		game.Frame(true);
		game.Ring.SendMessage("OnTriggerEnter", shape);
		game.Frame(true);
		game.Ring.SendMessage("OnTriggerStay", shape);
		Assert.Equal(0, game.Controller.Score);
		game.Frame(false);
		game.Frame(true);
		game.Ring.SendMessage("OnTriggerStay", shape);
		Assert.Equal(1, game.Controller.Score);
	}

	[Fact]
	public void EndTriggerEndsTheGameAndLaterHitsDoNotCount()
	{
		var game = new GameScene("..");
		game.Pass(game.Symbols[0]);
		game.Ring.SendMessage("OnTriggerEnter", game.Controller.GameEndTrigger);
		game.Pass(game.Symbols[1]);
		Assert.Equal(1, game.Controller.Score);
	}

	[Fact]
	public void OneOfTwoShapesLeavingKeepsTheRingColliding()
	{
		var game = new GameScene(".-");
		// Dot enters before Dash; once Dot leaves, Dash is still inside.
		game.Ring.SendMessage("OnTriggerEnter", GameScene.Shape(game.Symbols[0]));
		game.Ring.SendMessage("OnTriggerEnter", GameScene.Shape(game.Symbols[1]));
		game.Ring.SendMessage("OnTriggerExit", GameScene.Shape(game.Symbols[0]));
		Assert.True(game.Ring.IsColliding);
	}

	[Fact]
	public void SetSignalShowsTheRightChildAndKeepsTheFirstColour()
	{
		var symbol = new GameScene(".").Symbols[0];
		var color = Look(symbol).color;
		// Expected heights: Dot 1, Dash 3, and 1 again for Empty below.
		Assert.Equal(("Dot", 1), (GameScene.Shape(symbol).gameObject.name, symbol.Height));
		symbol.SetSignal(GameControllerScript.MorseSignals.Dash);
		Assert.Equal(("Dash", 3), (GameScene.Shape(symbol).gameObject.name, symbol.Height));
		Assert.Equal(color, Look(symbol).color);
		symbol.SetSignal(GameControllerScript.MorseSignals.Empty);
		Assert.Null(GameScene.Shape(symbol));
		Assert.Equal(1, symbol.Height);
	}
}
