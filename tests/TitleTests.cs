/*
 * Drives the title screen through the Scenes helpers. A full run from the key press to the
 * options' Next must store the level, speed and chaos in GameManager and request the Game scene. A
 * name that matches no level must keep Next disabled. Each Back must return to the panel before
 * it. GameManager's single instance is shared by every test, and these tests rely on that.
 */
using ELNERIO_Global;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in engine keeps keys, shaders and the scene asked for in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TitleTests
{
	/// <summary>
	/// Start followed by a one-frame key press gives the state each test begins from.
	/// </summary>
	static TitleControllerScript OpenLevelSelect()
	{
		var title = Scenes.Title();
		title.SendMessage("Start");
		Scenes.KeyDownFrame(title);
		return title;
	}

	[Fact]
	public void KeyPressToGameHandsTheChoiceToGameManager()
	{
		var title = OpenLevelSelect();
		Scenes.ClickLevel(title, "Distress Call");
		title.SendMessage("Update");
		title.LevelSelectNext.onClick.Invoke();
		// Both values differ from the slider's starting 0, so each setter fires its change
		// handler.
		title.SpeedSlider.value = 5;
		title.ChaosSlider.value = 2;
		title.OptionsNext.onClick.Invoke();

		Assert.Equal("SOS", GameManager.Instance.SelectedLevel.Message);
		Assert.Equal(5, GameManager.Instance.SelectedSpeed);
		Assert.Equal(2, GameManager.Instance.SelectedChaos);
		Assert.Equal("Game", SceneManager.RequestedScene);
	}

	[Fact]
	public void NameThatIsNoLevelLeavesNextDisabled()
	{
		var title = OpenLevelSelect();
		title.OnSelectedLevelChanged("No Such Transmission");
		title.SendMessage("Update");
		Assert.False(title.LevelSelectNext.enabled);
	}

	[Fact]
	public void EachBackReturnsToThePanelBefore()
	{
		var title = OpenLevelSelect();
		title.LevelSelectNext.onClick.Invoke();
		title.OptionsBack.onClick.Invoke();
		Assert.True(title.TransmissionContainer.gameObject.activeInHierarchy);
		Assert.False(title.OptionsContainer.gameObject.activeInHierarchy);
		title.LevelSelectBack.onClick.Invoke();
		Assert.False(title.TransmissionContainer.gameObject.activeInHierarchy);
	}
}
