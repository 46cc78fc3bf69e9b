using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		System.Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		MenuHandler.isLevelSelected = false;
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame(1 / 60f);
	}

	[Fact]
	public void LoadingOpensTheMenuAfterOneSecond()
	{
		Engine.scenes["Menu"] = () => new GameObject("Menu");
		Engine.scenes["loading"] = () =>
		{
			var loading = new GameObject("Loading").AddComponent<loadingScript>();
			loading.loadingSlider = new GameObject("Slider").AddComponent<UnityEngine.UI.Slider>();
			loading.text = new GameObject("Text").AddComponent<UnityEngine.UI.Text>();
			loading.bikeMat = new Material();
			loading.CharacterMat = new Material();
		};
		SceneManager.LoadScene("loading");
		Frames(55);
		Assert.Equal("loading", Engine.scene);
		Frames(10);
		Assert.Equal("Menu", Engine.scene);
	}
}
