/*
 * Checks the small scene components one at a time. Each test builds bare GameObjects, adds the
 * component, sets its fields (by reflection where they are private), runs host frames, and checks
 * transforms, UI state, logs or opened URLs. Some tests then start the menu scene to see which
 * objects and state carry over.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneScriptTests : GameTest
{
	[Fact]
	public void LoadingScreenKeepsOneHiddenOverlay()
	{
		// A new LoadingScreen gets a hidden overlay using its own texture, placed at the screen
		// centre (0.5, 0.5); the static show and hide calls switch it on and off.
		LoadingScreen screen = new GameObject("LoadingScreen").AddComponent<LoadingScreen>();
		GUITexture overlay = screen.GetComponent<GUITexture>();
		Assert.False(overlay.enabled);
		Assert.Same(screen.texture, overlay.texture);
		Assert.Equal(0.5f, screen.transform.position.x);
		Assert.Equal(0.5f, screen.transform.position.y);
		LoadingScreen.show();
		Assert.True(overlay.enabled);

		// The first screen survives the menu start; a second LoadingScreen hides the overlay and
		// is destroyed after one frame, so only one remains.
		StartMenu();
		Assert.True(screen);
		LoadingScreen copy = new GameObject("LoadingScreen").AddComponent<LoadingScreen>();
		Assert.False(overlay.enabled);
		EngineHost.Frame();
		Assert.False(copy);
		LoadingScreen.show();
		LoadingScreen.hide();
		Assert.False(overlay.enabled);
	}

	[Fact]
	public void LoadingIconTurnsTenDegreesAFrameAcrossScenes()
	{
		GameObject holder = new GameObject("LoadingIcon");
		holder.SetActive(false);
		LoadingIcon icon = holder.AddComponent<LoadingIcon>();
		icon.loadingIcon = holder.transform.FindChild("Icon").gameObject.AddComponent<Image>();
		holder.SetActive(true);
		// The icon turns -10 degrees each frame: two frames give 340, and it survives the menu
		// start with one more frame giving 330.
		EngineHost.Frames(2);
		Assert.Equal(340f, icon.loadingIcon.transform.localEulerAngles.z, 3);
		StartMenu();
		Assert.True(icon.loadingIcon);
		Assert.Equal(330f, icon.loadingIcon.transform.localEulerAngles.z, 3);
	}

	static Text TextSized(int size)
	{
		Text text = new GameObject("Text" + size).AddComponent<Text>();
		text.fontSize = size;
		text.resizeTextForBestFit = true;
		return text;
	}

	[Fact]
	public void TextEqualizerGivesAllTheSmallestSize()
	{
		GameObject group = new GameObject("Texts");
		TextEqualizer equalizer = group.AddComponent<TextEqualizer>();
		// After a frame every text takes the smallest size, 28, and best fit is turned off.
		equalizer.texts = new[] { TextSized(40), TextSized(300), TextSized(28) };
		EngineHost.Frame();
		foreach (Text text in equalizer.texts)
		{
			Assert.Equal(28, text.fontSize);
			Assert.False(text.resizeTextForBestFit);
		}

		equalizer = new GameObject("Big").AddComponent<TextEqualizer>();
		// Here the smallest size, 300, comes out as 250, so sizes are capped at 250.
		equalizer.texts = new[] { TextSized(300), TextSized(400) };
		EngineHost.Frame();
		Assert.Equal(250, equalizer.texts[1].fontSize);
	}

	[Fact]
	public void SetActiveTurnsItsObjectsOn()
	{
		GameObject holder = new GameObject("Holder");
		holder.SetActive(false);
		SetActive script = holder.AddComponent<SetActive>();
		GameObject[] targets = new GameObject[7];
		for (int i = 0; i < 7; i++)
		{
			targets[i] = new GameObject("Target" + i);
			targets[i].SetActive(false);
			// Fills the private fields _1 to _7 with inactive targets; activating the holder must
			// switch all seven on.
			typeof(SetActive).GetField("_" + (i + 1), BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, targets[i]);
		}
		holder.SetActive(true);
		Assert.All(targets, target => Assert.True(target.activeSelf));
	}

	[Fact]
	public void CameraPositionFixCopiesItsAnchorOnce()
	{
		Transform anchor = new GameObject("Anchor").transform;
		anchor.position = new Vector3(1f, 2f, 3f);
		anchor.rotation = Quaternion.Euler(new Vector3(0f, 90f, 0f));
		GameObject camera = new GameObject("Camera");
		// The camera copies the anchor's position and rotation on its first frame only; moving the
		// anchor afterwards leaves y at 2.
		camera.AddComponent<CameraPositionFix>().cameraPosition = anchor;
		EngineHost.Frame();
		Assert.Equal(2f, camera.transform.position.y);
		Assert.Equal(90f, camera.transform.eulerAngles.y, 3);
		anchor.position = new Vector3(9f, 9f, 9f);
		EngineHost.Frame();
		Assert.Equal(2f, camera.transform.position.y);
	}

	[Fact]
	public void Camera2SitsAboveAndBehindTheTarget()
	{
		Transform car = new GameObject("Car").transform;
		car.position = new Vector3(10f, 0f, 5f);
		car.rotation = Quaternion.Euler(new Vector3(0f, 30f, 0f));
		Camera2 camera = new GameObject("Camera2").AddComponent<Camera2>();
		camera.target = car;
		// A target at (10, 0, 5) with yaw 30, angle 60 and distance -4 should put the camera at
		// (10, 9.15, 1) with pitch 60 and yaw 30.
		camera.CameraAngle = 60f;
		camera.CameraDistance = -4f;
		EngineHost.Frame();
		Assert.Equal(10f, camera.transform.position.x);
		Assert.Equal(9.15f, camera.transform.position.y);
		Assert.Equal(1f, camera.transform.position.z);
		Assert.Equal(60f, camera.transform.eulerAngles.x, 3);
		Assert.Equal(30f, camera.transform.eulerAngles.y, 3);
		NoErrors();
	}

	[Fact]
	public void CamerasWithoutTargetLogAnError()
	{
		// With no target, each camera logs the error on its first frame.
		new GameObject("Camera3").AddComponent<Camera3>();
		EngineHost.Frame();
		Assert.Contains("Error: Camera target is null!", EngineHost.log);
		EngineHost.log.Clear();
		new GameObject("Camera2").AddComponent<Camera2>();
		EngineHost.Frame();
		Assert.Contains("Error: Camera target is null!", EngineHost.log);
		// Camera2 then follows the missing target and throws, as it would in the engine.
		EngineHost.log.Clear();
	}

	[Fact]
	public void SmoothFollowEndsBehindTheTargetLookingAtIt()
	{
		Transform car = new GameObject("Car").transform;
		car.position = new Vector3(0f, 0f, 20f);
		CamSmoothFollowJS camera = new GameObject("Camera").AddComponent<CamSmoothFollowJS>();
		camera.target = car;
		// After 300 frames with default settings, the camera settles 10 units behind and 5 above a
		// target at z = 20, facing along +z and tilted down between 20 and 30 degrees.
		EngineHost.Frames(300);
		Assert.Equal(10f, camera.transform.position.z, 2);
		Assert.Equal(5f, camera.transform.position.y, 2);
		Assert.Equal(0f, camera.transform.eulerAngles.y, 2);
		Assert.True(camera.transform.eulerAngles.x > 20f && camera.transform.eulerAngles.x < 30f);
	}

	[Fact]
	public void AdButtonShowsTheLanguagesImageAndOpensTheStore()
	{
		StartMenu();
		AdButton button = Find("AdButton").GetComponent<AdButton>();
		// The sprite is chosen when the button is enabled, so it is toggled off and on to pick up
		// the new language.
		Assert.Equal("adEN", button.GetComponent<Image>().sprite.name);
		Click("ChangeLanguage");
		button.gameObject.SetActive(false);
		button.gameObject.SetActive(true);
		Assert.Equal("adTR", button.GetComponent<Image>().sprite.name);
		// ButtonFunc opens exactly one URL, and the check looks only at its prefix.
		Send("AdButton", "ButtonFunc");
		Assert.Single(EngineHost.openedUrls);
		Assert.StartsWith("https://itunes.apple.com/", EngineHost.openedUrls[0]);
	}
}
