/*
 * Exercises the level-select menu: level buttons that read unlock state and star counts from
 * PlayerPrefs, the loading scene that opens the level stored in k_GameManager.levelToLoad, a
 * page-change button, and the layout component that sizes GUITextures from the screen width. Each
 * test feeds a click or touch through the Engine base class and then sends Update by hand. The
 * result is read from Application.loadedLevelName, which stays null until something loads a scene.
 * In every button test a press at (150, 150) hits a button placed with Button(..., 100, 100), and
 * one at (50, 50) misses it.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Engine
{
	// A level button at (100, 100) with its star strip on a child, as the menu scene holds it.
	private static k_LoadLevelButton LevelButton(int number, out GUITexture stars)
	{
		GameObject gameObject = new GameObject("level" + number);
		Button(gameObject, 100, 100);
		GameObject strip = new GameObject("stars" + number);
		// The star strip is parented under the button, so the button's Start is expected to find
		// and texture it there.
		strip.transform.parent = gameObject.transform;
		stars = strip.AddComponent<GUITexture>();
		k_LoadLevelButton button = gameObject.AddComponent<k_LoadLevelButton>();
		button.levelToLoad = number;
		button.levelToLoad_name = "level" + number;
		button.levelToLoad_star = "level" + number + "_star";
		// Start is sent only after the three level fields are set, so the textures it picks match
		// this level's PlayerPrefs entries.
		gameObject.SendMessage("Start");
		return button;
	}

	[Fact]
	public void UnlockedLevelShowsItsArtAndStarsAndAClickLoadsIt()
	{
		PlayerPrefs.SetString("level2", "unlocked");
		PlayerPrefs.SetString("level2_star", "2");
		k_LoadLevelButton button = LevelButton(2, out GUITexture stars);
		Assert.Equal("BotonLevel2", button.GetComponent<GUITexture>().texture.name);
		Assert.Equal("Stars_2", stars.texture.name);

		Click(50, 50);
		button.gameObject.SendMessage("Update");
		// A missed click must not load anything, so the scene name is still null.
		Assert.Null(Application.loadedLevelName);
		Click(150, 150);
		button.gameObject.SendMessage("Update");
		// The scene loaded is the shared "loading" scene, and the chosen level travels through the
		// static k_GameManager.levelToLoad as "level_" plus the number. That differs from the
		// "level" plus number key used in PlayerPrefs.
		Assert.Equal("level_2", k_GameManager.levelToLoad);
		Assert.Equal("loading", Application.loadedLevelName);
	}

	[Fact]
	public void LockedLevelShowsThePadlockAndIgnoresAClick()
	{
		// Only the star key is set, so the level is locked and its stored star count of 3 is not
		// shown.
		PlayerPrefs.SetString("level3_star", "3");
		k_LoadLevelButton button = LevelButton(3, out GUITexture stars);
		Assert.False(button.nivelDesbloqueado);
		Assert.Equal("BotonLevelCandado", button.GetComponent<GUITexture>().texture.name);
		Assert.Equal("Stars_0", stars.texture.name);

		Click(150, 150);
		button.gameObject.SendMessage("Update");
		Assert.Null(Application.loadedLevelName);
		Assert.Null(k_GameManager.levelToLoad);
	}

	[Fact]
	public void LevelOneIsAlwaysUnlocked()
	{
		// Even an explicit "locked" entry does not lock level one.
		PlayerPrefs.SetString("level1", "locked");
		k_LoadLevelButton button = LevelButton(1, out GUITexture stars);
		Assert.True(button.nivelDesbloqueado);
		Assert.Equal("BotonLevel1", button.GetComponent<GUITexture>().texture.name);
		Assert.Equal("Stars_0", stars.texture.name);
	}

	[Fact]
	public void OnTouchPlatformsOnlyATouchThatBeginsOnTheButtonLoadsTheLevel()
	{
		Application.platform = RuntimePlatform.Android;
		k_LoadLevelButton button = LevelButton(1, out _);
		// The mouse click at (150, 150) and the Moved touch are both ignored on Android, so only a
		// Began touch can trigger the load.
		Click(150, 150);
		TouchAt(150, 150, TouchPhase.Moved);
		button.gameObject.SendMessage("Update");
		TouchAt(50, 50, TouchPhase.Began);
		button.gameObject.SendMessage("Update");
		Assert.Null(Application.loadedLevelName);

		TouchAt(150, 150, TouchPhase.Began);
		button.gameObject.SendMessage("Update");
		Assert.Equal("level_1", k_GameManager.levelToLoad);
		Assert.Equal("loading", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingSceneLoadsTheChosenLevel()
	{
		k_GameManager.levelToLoad = "level_4";
		new GameObject("loading").AddComponent<k_LoadLevel>().gameObject.SendMessage("Start");
		Assert.Equal("level_4", Application.loadedLevelName);
	}

	[Fact]
	public void OtherPageButtonLoadsItsSceneOnAClickOrATouchThatBegins()
	{
		GameObject gameObject = new GameObject("sonraki");
		Button(gameObject, 100, 100);
		gameObject.AddComponent<k_digersayfa>().hangisi = "menu2";
		Click(50, 50);
		gameObject.SendMessage("Update");
		Assert.Null(Application.loadedLevelName);
		Click(150, 150);
		gameObject.SendMessage("Update");
		Assert.Equal("menu2", Application.loadedLevelName);

		// The name is cleared so the touch half of the test starts from no loaded scene, as the
		// first half did.
		Application.loadedLevelName = null;
		Application.platform = RuntimePlatform.IPhonePlayer;
		// An Ended touch over the button does nothing; only the Began phase counts.
		TouchAt(150, 150, TouchPhase.Ended);
		gameObject.SendMessage("Update");
		Assert.Null(Application.loadedLevelName);
		TouchAt(150, 150, TouchPhase.Began);
		gameObject.SendMessage("Update");
		Assert.Equal("menu2", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(level.l2, 89.66f, 821.05f, 100f, 100f)]
	[InlineData(level.y15, -72.22f, 351.52f, 100f, 37.14f)]
	[InlineData(level.lsonraki, 866.67f, 342.86f, 162.5f, 162.5f)]
	public void MenuLayoutPlacesEachRoleFromTheScreenSize(level role, float x, float y, float width, float height)
	{
		GameObject gameObject = new GameObject(role.ToString());
		GUITexture texture = gameObject.AddComponent<GUITexture>();
		gameObject.AddComponent<z_mainmenu_dizayn>().tipoBoton = role;
		// Update runs once at 650 and again at 1300, so the expected insets check that the layout
		// is recomputed for the later width and not kept from the first pass.
		Screen.width = 650;
		gameObject.SendMessage("Update");
		Screen.width = 1300;
		gameObject.SendMessage("Update");
		Assert.Equal(x, texture.pixelInset.x, 0.01f);
		Assert.Equal(y, texture.pixelInset.y, 0.01f);
		Assert.Equal(width, texture.pixelInset.width, 0.01f);
		Assert.Equal(height, texture.pixelInset.height, 0.01f);
	}
}
