/*
 * Runs the title screen flow. Any key opens the level list panel, and picking a level enables its
 * Next button. That Next swaps to the options panel with speed and chaos sliders, and the options
 * Next copies the chosen level, speed and chaos into GameManager.Instance before loading the
 * "Game" scene. Start builds one button per entry of GameManager.Instance.LevelList, and Update
 * keeps LevelSelectNext enabled only while a level is chosen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ELNERIO_Global;

public class TitleControllerScript : MonoBehaviour {
	[Header("Level Selection")]
	public RectTransform TransmissionContainer;
	public RectTransform LevelSelectContainer;
	public GameObject LevelSelectItemPrefab;
	public Button LevelSelectBack;
	public Button LevelSelectNext;
	[Header("Options Selection")]
	public RectTransform OptionsContainer;
	public Slider SpeedSlider;
	public Slider ChaosSlider;
	public int Speed;
	public int Chaos;
	public Button OptionsBack;
	public Button OptionsNext;

	Levels _level;
		
	// Use this for initialization
	void Start () {
		SpeedSlider.value = Speed;
		ChaosSlider.value = Chaos;

		// Each row takes 60 units plus 10 spare overall, so 3 levels give a height of 190.
		LevelSelectContainer.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, GameManager.Instance.LevelList.Count * 60 + 10);

		for (int i = 0; i < GameManager.Instance.LevelList.Count; i++)
		{
			// Held in a loop-local variable so each click listener captures its own level, not the
			// shared index.
			Levels _curLevel = GameManager.Instance.LevelList[i];
			GameObject _obj = Instantiate(LevelSelectItemPrefab);
			_obj.transform.SetParent(LevelSelectContainer);
			_obj.transform.GetChild(0).GetComponent<Text>().text = _curLevel.Name;
			_obj.GetComponent<Button>().onClick.AddListener(() => OnSelectedLevelChanged(_curLevel.Name));
			RectTransform _objRect = _obj.GetComponent<RectTransform>();

			_objRect.anchoredPosition = new Vector2(500, -i * 60);
			_objRect.anchorMin = new Vector2(0,1);
			_objRect.anchorMax = new Vector2(1,1);
			// Rows stretch horizontally with 10-unit insets and are 50 tall, so row i spans -60i
			// to -60i-50 (row 1: -60 to -110), leaving 10-unit gaps.
			_objRect.offsetMax = new Vector2(-10,-(i* 60));
			_objRect.offsetMin = new Vector2(10, -(i* 60) - 50);
		}

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.anyKeyDown)
		{
			// Keys are ignored while either panel is showing, so they only open the list from the
			// bare title.
			if (!TransmissionContainer.gameObject.activeInHierarchy && !OptionsContainer.gameObject.activeInHierarchy)
			{
				Debug.Log("show level select");
				TransmissionContainer.gameObject.SetActive(true);
			}
		}

		if (_level != null)
		{
			LevelSelectNext.enabled = true;
		}
		else
		{
			LevelSelectNext.enabled = false;
		}
	}

	public void OnSelectedLevelChanged(string LevelName)
	{
		// A null lookup result clears the selection, so Update disables Next again.
		_level = GameManager.Instance.GetLevelByName(LevelName);
		if (_level !=null) { 
			Debug.Log(_level.Message);
		}
	}

	public void OnLevelBackButton()
	{
		TransmissionContainer.gameObject.SetActive(false);

	}

	public void OnLevelNextButton()
	{
		TransmissionContainer.gameObject.SetActive(false);
		OptionsContainer.gameObject.SetActive(true);

	}

	public void OnSpeedSliderValueChanged()
	{
		// The cast drops any fractional slider value.
		Speed = (int)SpeedSlider.value;
	}

	public void OnChaosSliderValueChanged()
	{
		Chaos = (int)ChaosSlider.value;
	}

	public void OnOptionBackButton()
	{
		OptionsContainer.gameObject.SetActive(false);
		TransmissionContainer.gameObject.SetActive(true);
	}

	public void OnOptionNextButton()
	{
		GameManager.Instance.SelectedLevel = _level;
		GameManager.Instance.SelectedSpeed = Speed;
		GameManager.Instance.SelectedChaos = Chaos;

		SceneManager.LoadScene("Game");
	}
}
