/*
 * Reads up to four arguments and plays a player's title-screen choices: one key press, a click on
 * the named level row, Next, the two sliders, then the options' Next. The game demo runs only when
 * those steps asked for the Game scene. The wheel and material demos run in every case where the
 * level name was found. Each step prints what it left behind in GameManager, the ring, the wheel
 * or the factory.
 */
using System;
using ELNERIO_Global;
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.SceneManagement;

// The start: the title scene, the game scene, the wheel demo and the material cache, in turn.
public static class Program
{
	public static void Main(string[] args)
	{
		// Argument order is level name, speed, chaos, signal string; a missing one takes its
		// default, and the level name defaults to the first entry of GameManager's list.
		string levelName = args.Length > 0 ? args[0] : GameManager.Instance.LevelList[0].Name;
		var title = Scenes.Title();
		title.SendMessage("Start");
		Scenes.KeyDownFrame(title);
		Scenes.ClickLevel(title, levelName);
		title.SendMessage("Update");
		// If no row's text matched, nothing was clicked, and the run ends here without touching
		// the options.
		if (!title.LevelSelectNext.enabled)
		{
			Console.WriteLine($"No level is named \"{levelName}\".");
			return;
		}
		title.LevelSelectNext.onClick.Invoke();
		// int.Parse throws on a speed or chaos that is not a whole number; a value of 0 equals the
		// slider's starting value, so the setter would not fire the handler.
		title.SpeedSlider.value = args.Length > 1 ? int.Parse(args[1]) : 3;
		title.ChaosSlider.value = args.Length > 2 ? int.Parse(args[2]) : 1;
		title.OptionsNext.onClick.Invoke();

		var chosen = GameManager.Instance;
		Console.WriteLine($"Selected \"{chosen.SelectedLevel.Name}\", speed {chosen.SelectedSpeed}, chaos {chosen.SelectedChaos}; scene: {SceneManager.RequestedScene}");
		// Any other requested scene skips the game demo, but the wheel and factory demos below
		// still run.
		if (SceneManager.RequestedScene == "Game")
			PlayGame(args.Length > 3 ? args[3] : ".- -.");
		PlayWheel();
		PlayMaterialFactory();
	}

	static void PlayGame(string signals)
	{
		var game = new GameScene(signals);
		foreach (var symbol in game.Symbols)
		{
			game.Pass(symbol);
			var shape = GameScene.Shape(symbol);
			var material = shape ? shape.GetComponent<Renderer>().material : null;
			// "glowing" is true only when the emission colour equals white exactly.
			string look = shape ? $"shows {shape.gameObject.name}, colour {material.color}, glowing {material.GetColor("_EmissionColor").Equals(Color.white)}" : "shows nothing";
			Console.WriteLine($"{symbol.Signal} (height {symbol.Height}): {look}; score {game.Controller.Score}");
		}
		// The end trigger is sent to the ring only after every symbol has passed.
		game.Ring.SendMessage("OnTriggerEnter", game.Controller.GameEndTrigger);
	}

	static void PlayWheel()
	{
		var wheel = Scenes.Wheel();
		wheel.SendMessage("Start");
		foreach (var key in new[] { KeyCode.UpArrow, KeyCode.DownArrow })
		{
			Input.SetKey(key, true);
			// Up Arrow is held for 4 frames, then Down Arrow for 8, and each key is released
			// before the next one is pressed.
			for (int frame = 0; frame < (key == KeyCode.UpArrow ? 4 : 8); frame++)
			{
				wheel.SendMessage("Update");
				Console.WriteLine($"{key}: angular velocity x {wheel.GetComponent<Rigidbody>().angularVelocity.x}, motion amount {wheel.motionVectorRenderer.material.GetFloat("_MotionAmount")}");
			}
			Input.SetKey(key, false);
		}
	}

	static void PlayMaterialFactory()
	{
		const string bloom = "Hidden/Post FX/Bloom";
		// The factory's lookup finds only shaders that were loaded first; the second, unloaded
		// name is expected to raise ArgumentException.
		Shader.Load(bloom);
		var factory = new MaterialFactory();
		var material = factory.Get(bloom);
		Console.WriteLine($"Material \"{material.name}\" ({material.hideFlags}), the same on a second Get: {material == factory.Get(bloom)}");
		try
		{
			factory.Get("Hidden/Post FX/Missing");
		}
		catch (ArgumentException e)
		{
			Console.WriteLine("ArgumentException: " + e.Message);
		}
		factory.Dispose();
		// Prints whether the old material still counts as alive after Dispose, and whether Get
		// then returns a different material.
		Console.WriteLine($"After Dispose: material alive {(bool)material}, a new one on Get: {material != factory.Get(bloom)}");
	}
}
