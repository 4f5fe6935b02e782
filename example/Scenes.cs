/*
 * Assembles the title and wheel objects in code and wires every inspector field and UI listener
 * onto them. The two title helpers then play the input a player would give. Callers use them in
 * the order Title, Start, KeyDownFrame, then ClickLevel, as Program and TitleTests do.
 */
using System;
using ELNERIO_Global;
using UnityEngine;
using UnityEngine.UI;

// The engine's part: the title and wheel scenes' objects, inspector fields and UI events.
public static class Scenes
{
	public static TitleControllerScript Title()
	{
		var title = new GameObject("TitleController", typeof(TitleControllerScript)).GetComponent<TitleControllerScript>();
		// Both the level panel and the options panel have no parent, so their active flags alone
		// decide whether they count as active.
		var levels = title.TransmissionContainer = Ui<RectTransform>("TransmissionContainer", null);
		title.LevelSelectContainer = Ui<RectTransform>("LevelSelectContainer", levels);
		title.LevelSelectBack = Ui<Button>("Back", levels, title.OnLevelBackButton);
		title.LevelSelectNext = Ui<Button>("Next", levels, title.OnLevelNextButton);
		var options = title.OptionsContainer = Ui<RectTransform>("OptionsContainer", null);
		title.SpeedSlider = Ui<Slider>("Speed", options, title.OnSpeedSliderValueChanged);
		title.ChaosSlider = Ui<Slider>("Chaos", options, title.OnChaosSliderValueChanged);
		title.OptionsBack = Ui<Button>("Back", options, title.OnOptionBackButton);
		title.OptionsNext = Ui<Button>("Next", options, title.OnOptionNextButton);
		levels.gameObject.SetActive(false);
		options.gameObject.SetActive(false);
		// ClickLevel expects each row to be shaped like this prefab: a Button whose child 0 holds
		// the Text.
		title.LevelSelectItemPrefab = Ui<Button>("LevelSelectItem", null).gameObject;
		Ui<Text>("Text", title.LevelSelectItemPrefab.transform);
		return title;
	}

	public static void KeyDownFrame(TitleControllerScript title)
	{
		// anyKeyDown is true for this one Update only, like a press that lasts a single frame.
		Input.anyKeyDown = true;
		title.SendMessage("Update");
		Input.anyKeyDown = false;
	}

	public static void ClickLevel(TitleControllerScript title, string levelName)
	{
		// Assumes the container holds one row per level, in list order; GetChild throws if there
		// are fewer rows, and every row whose text matches is clicked.
		for (int i = 0; i < GameManager.Instance.LevelList.Count; i++)
		{
			var row = title.LevelSelectContainer.GetChild(i);
			if (row.GetChild(0).GetComponent<Text>().text == levelName)
				row.GetComponent<Button>().onClick.Invoke();
		}
	}

	public static ExampleWheelController Wheel()
	{
		var wheel = new GameObject("Wheel", typeof(Rigidbody), typeof(ExampleWheelController)).GetComponent<ExampleWheelController>();
		// With this value, one Up Arrow frame is expected to give an angular velocity x of -10, as
		// the wheel test checks.
		wheel.acceleration = 10f;
		wheel.motionVectorRenderer = new GameObject("MotionVectors", typeof(Renderer)).GetComponent<Renderer>();
		return wheel;
	}

	/// <summary>
	/// Every UI object gets a RectTransform first. onChange goes to a Button's onClick, and
	/// otherwise to onValueChanged, which needs T to be a Slider, because any other type gives null
	/// from the cast.
	/// </summary>
	static T Ui<T>(string name, Transform parent, Action onChange = null) where T : Component
	{
		var ui = new GameObject(name, typeof(RectTransform), typeof(T)).GetComponent<T>();
		ui.transform.SetParent(parent);
		if (onChange != null)
			(ui is Button button ? button.onClick : (ui as Slider).onValueChanged).AddListener(onChange);
		return ui;
	}
}
