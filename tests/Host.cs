using UnityEngine;
using Xunit;

// The stand-in's state is static: tests run one at a time and each sets the time, touches and keys it needs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The engine's part: builds objects and sets each frame's time and input.</summary>
static class Host
{
	public static T Add<T>(string tag = "Untagged") where T : Component, new()
	{
		GameObject gameObject = new GameObject();
		gameObject.tag = tag;
		return gameObject.AddComponent<T>();
	}

	/// <summary>A script on a GameObject whose GUITexture covers the square (0, 0)-(10, 10).</summary>
	public static T Button<T>() where T : Component, new()
	{
		T script = Add<T>();
		script.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 10, 10);
		return script;
	}

	public static GameObject Image(bool active)
	{
		GameObject image = new GameObject();
		image.SetActive(active);
		return image;
	}

	/// <summary>A frame with two touches loads nothing; one with a single touch loads the level.</summary>
	public static void OnlyOneTapLoads(System.Action update, int level)
	{
		Application.loadedLevel = -1;
		Frame(8, On(TouchPhase.Began), On(TouchPhase.Began));
		update();
		Assert.Equal(-1, Application.loadedLevel);
		Frame(9, On(TouchPhase.Began));
		update();
		Assert.Equal(level, Application.loadedLevel);
	}

	public static void Frame(float time, params Touch[] touches)
	{
		Time.time = time;
		Input.touches = touches;
		Input.keysDown.Clear();
	}

	public static void Key(float time, KeyCode key)
	{
		Frame(time);
		Input.keysDown.Add(key);
	}

	public static Touch On(TouchPhase phase)
	{
		return At(5, 5, phase);
	}

	public static Touch At(float x, float y, TouchPhase phase)
	{
		return new Touch { position = new Vector2(x, y), phase = phase };
	}
}
