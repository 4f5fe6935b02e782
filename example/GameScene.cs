/*
 * Builds by hand the game objects a demo or test drives: a controller linked both ways to a ring,
 * an end-trigger collider, and one symbol per character of a string, each with a Dot and a Dash
 * child. Frame plays one engine frame by setting Space, then sending Update to the controller
 * before the ring. Pass wraps three such frames around the trigger messages a symbol sends while
 * it crosses the ring.
 */
using System.Collections.Generic;
using UnityEngine;

// The engine's part in the game scene: its objects, a symbol a signal, frames and physics messages.
public class GameScene
{
	public GameControllerScript Controller;
	public ActiveRingScript Ring;
	public List<BoopBoardSignalScript> Symbols = new List<BoopBoardSignalScript>();

	public GameScene(string signals)
	{
		Controller = new GameObject("GameController", typeof(GameControllerScript)).GetComponent<GameControllerScript>();
		Ring = new GameObject("ActiveRing", typeof(ActiveRingScript), typeof(Collider)).GetComponent<ActiveRingScript>();
		Ring.Parent = Controller;
		Controller.Ring = Ring;
		Controller.GameEndTrigger = new GameObject("GameEndTrigger", typeof(Collider)).GetComponent<Collider>();
		foreach (char signal in signals)
		{
			var symbol = new GameObject("BoopBoardSignal", typeof(BoopBoardSignalScript));
			// Child order matters: Shape reads child 0 as Dot and child 1 as Dash.
			new GameObject("Dot", typeof(Renderer), typeof(Collider)).transform.SetParent(symbol.transform);
			new GameObject("Dash", typeof(Renderer), typeof(Collider)).transform.SetParent(symbol.transform);
			Symbols.Add(symbol.GetComponent<BoopBoardSignalScript>());
			// '.' gives Dot, '-' gives Dash, and any other character, such as the space in ".-
			// -.", gives Empty.
			Symbols[^1].SetSignal(signal == '.' ? GameControllerScript.MorseSignals.Dot : signal == '-' ? GameControllerScript.MorseSignals.Dash : GameControllerScript.MorseSignals.Empty);
		}
	}

	public void Frame(bool space)
	{
		Input.SetKey(KeyCode.Space, space);
		Controller.SendMessage("Update");
		Ring.SendMessage("Update");
	}

	public static Collider Shape(BoopBoardSignalScript symbol)
	{
		// Checks Dot before Dash and returns the first active child's collider, or null when
		// neither child is active.
		for (int i = 0; i < 2; i++)
			if (symbol.transform.GetChild(i).gameObject.activeInHierarchy)
				return symbol.transform.GetChild(i).GetComponent<Collider>();
		return null;
	}

	// Space is pressed while the symbol is inside the ring.
	public void Pass(BoopBoardSignalScript symbol)
	{
		// Shape is read once before the frames, so enter, stay and exit all carry the same
		// collider; with no shape, only the three frames run.
		var shape = Shape(symbol);
		Frame(false);
		if (shape) Ring.SendMessage("OnTriggerEnter", shape);
		Frame(true);
		if (shape) Ring.SendMessage("OnTriggerStay", shape);
		Frame(false);
		if (shape) Ring.SendMessage("OnTriggerExit", shape);
	}
}
