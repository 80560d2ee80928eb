/*
 * Checks the menu's buttons, splash, tap-to-load object and game music by calling their Start,
 * Awake and Update directly after Host sets the frame. Buttons come from Host.Button, so their
 * images cover (0, 0)-(10, 10) and Host.On's touch at (5, 5) hits them. Scene loads are read back
 * from Application.loadedLevel and loadedLevelName, reset first so that an unchanged value means
 * nothing loaded, and opened pages are read from Application.openedURLs in order.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// The page that the link flags are expected to open.
	/// </summary>
	const string FacebookPage = "https://www.facebook.com/dorrotixsoftworks/?fref=ts";

	[Fact]
	public void SplashLoadsItsLevelOnlyAfterRateTime()
	{
		BlackBaground splash = Host.Add<BlackBaground>();
		splash.level = 3;
		splash.rateTime = 2;
		Application.loadedLevel = -1;
		Host.Frame(1);
		// Start at 1 plus rateTime 2 gives 3: nothing loads at 2.5, and level 3 loads at 3.5.
		splash.Start();
		Host.Frame(2.5f);
		splash.Update();
		Assert.Equal(-1, Application.loadedLevel);
		Host.Frame(3.5f);
		splash.Update();
		Assert.Equal(3, Application.loadedLevel);
	}

	static TOuchMenu MenuButton()
	{
		TOuchMenu button = Host.Button<TOuchMenu>();
		// Texture1 starts shown and Texture2 hidden, which is the button's resting look.
		button.Texture1 = Host.Image(true);
		button.Texture2 = Host.Image(false);
		button.Sound = Host.Add<AudioSource>();
		return button;
	}

	static string Release(TOuchMenu button, params Touch[] touches)
	{
		// Null afterwards means no scene was loaded by name; when no touches are given, one Ended
		// touch at (5, 5) is sent.
		Application.loadedLevelName = null;
		Host.Frame(1, touches.Length > 0 ? touches : new[] { Host.On(TouchPhase.Ended) });
		button.Update();
		return Application.loadedLevelName;
	}

	[Fact]
	public void MenuButtonPressesThenRunsItsActionOnRelease()
	{
		TOuchMenu play = MenuButton();
		play.Play = true;
		// Both touches miss the button, one by x and one by y, so nothing loads, swaps or plays.
		Assert.Null(Release(play, Host.At(50, 5, TouchPhase.Began), Host.At(5, 50, TouchPhase.Ended)));
		Assert.True(play.Texture1.activeSelf);
		Assert.False(play.Sound.isPlaying);
		Host.Frame(0, Host.On(TouchPhase.Began));
		play.Update();
		Assert.False(play.Texture1.activeSelf);
		Assert.True(play.Texture2.activeSelf);
		Assert.True(play.Sound.isPlaying);
		Assert.Equal("LevelManager", Release(play));
		Assert.True(play.Texture1.activeSelf);
		Assert.False(play.Texture2.activeSelf);

		TOuchMenu credits = MenuButton();
		credits.Credits = true;
		Assert.Equal("Credits1111", Release(credits));
		TOuchMenu back = MenuButton();
		back.Back = true;
		Assert.Equal("Menu222", Release(back));

		TOuchMenu links = MenuButton();
		links.MoreGames = links.Facebook = links.Rate = true;
		Application.openedURLs.Clear();
		Assert.Null(Release(links));
		// The three flags open their pages in that order, and the last two open the same page.
		Assert.Equal(new[] { "https://play.google.com/store/apps/developer?id=solvavio", FacebookPage, FacebookPage }, Application.openedURLs);
	}

	[Fact]
	public void LevelButtonClicksOnTouchAndLoadsOnRelease()
	{
		LoadLevel button = Host.Button<LoadLevel>();
		button.c = 4;
		button.SoundButton = Host.Add<AudioSource>();
		Application.loadedLevel = -1;
		Host.Frame(0, Host.On(TouchPhase.Began));
		button.Update();
		Assert.True(button.SoundButton.isPlaying);
		// The click sounds on the Began touch, but the level loads only on Ended.
		Assert.Equal(-1, Application.loadedLevel);
		Host.Frame(1, Host.On(TouchPhase.Ended));
		button.Update();
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void LinkButtonOpensEachPageSetWhenTheTouchEnds()
	{
		TouchFaceRateButtons button = Host.Button<TouchFaceRateButtons>();
		button.Facebook = button.Rate = true;
		Application.openedURLs.Clear();
		Host.Frame(0, Host.On(TouchPhase.Began));
		button.Update();
		Assert.Empty(Application.openedURLs);
		Host.Frame(1, Host.On(TouchPhase.Ended));
		button.Update();
		Assert.Equal(new[] { FacebookPage, FacebookPage }, Application.openedURLs);
	}

	[Fact]
	public void TapOnObjectLoadsOnlyWithOneTouchOnItsCollider()
	{
		TouchOnGameObject target = Host.Add<TouchOnGameObject>();
		target.level = 2;
		target.transform.position = new Vector3(5, 7, 0);
		target.gameObject.AddComponent<Collider2D>().size = new Vector2(2, 2);
		Camera.main = Host.Add<Camera>("MainCamera");
		Camera.main.transform.position = new Vector3(-20, 3, -10);
		Application.loadedLevel = -1;
		// The camera at (-20, 3) turns the touch (25.5, 4) into world (5.5, 7), inside the 2-by-2
		// box around (5, 7); with a second touch present, nothing loads.
		Host.Frame(0, Host.At(25.5f, 4, TouchPhase.Began), Host.At(1, 1, TouchPhase.Began));
		target.Update();
		Assert.Equal(-1, Application.loadedLevel);
		// A touch whose pixel numbers equal the object's world position is off the object.
		Host.Frame(1, Host.At(5, 7, TouchPhase.Began));
		target.Update();
		Assert.Equal(-1, Application.loadedLevel);
		Host.Frame(2, Host.At(25.5f, 4, TouchPhase.Began));
		target.Update();
		Assert.Equal(2, Application.loadedLevel);
	}

	static SoundGame GameMusic()
	{
		SoundGame music = Host.Add<SoundGame>();
		music.f = new GameObject();
		music.f.AddComponent<AudioSource>();
		// SoundGame.control is static and outlives a test, so it is cleared before Awake so that
		// this instance can take it.
		SoundGame.control = null;
		music.Awake();
		return music;
	}

	[Fact]
	public void SoundOffShowsTexture2AndStopsTheMusic()
	{
		SoundGame music = GameMusic();
		music.f.audio.Play();
		SoundButton button = Host.Button<SoundButton>();
		button.Texture1 = Host.Image(true);
		button.Texture2 = Host.Image(false);
		button.e = Host.Add<AudioSource>();
		button.SettingSound = Host.Add<AudioSource>();
		button.SettingSound.Play();
		button.sound = button.FaceBook = true;
		Application.openedURLs.Clear();
		Host.Frame(0, Host.On(TouchPhase.Ended));
		// One release turns sound off: Texture2 shows, the setting sound and the music stop, and
		// one page opens.
		button.Update();
		Assert.False(button.Texture1.activeSelf);
		Assert.True(button.Texture2.activeSelf);
		Assert.True(button.e.isPlaying);
		Assert.False(button.SettingSound.isPlaying);
		Assert.False(music.f.audio.isPlaying);
		Assert.Equal(new[] { "https://www.facebook.com/dorrotixsoftworks/insights/" }, Application.openedURLs);
	}

	[Fact]
	public void SoundOnShowsTexture1AndPlaysTheMusic()
	{
		SoundGame music = GameMusic();
		soundbuttonMute button = Host.Button<soundbuttonMute>();
		button.Texture1 = Host.Image(false);
		button.Texture2 = Host.Image(true);
		button.SoundButton = Host.Add<AudioSource>();
		button.SettingSound = Host.Add<AudioSource>();
		Host.Frame(0, Host.On(TouchPhase.Ended));
		// The mute button's release does the reverse, showing Texture1 and starting the music.
		button.Update();
		Assert.True(button.Texture1.activeSelf);
		Assert.False(button.Texture2.activeSelf);
		Assert.True(button.SoundButton.isPlaying);
		Assert.True(button.SettingSound.isPlaying);
		Assert.True(music.f.audio.isPlaying);
	}

	[Fact]
	public void GameMusicSurvivesALevelLoadAndStopSoundDeactivatesIt()
	{
		Host.Frame(0);
		SoundGame music = GameMusic();
		GameObject other = new GameObject();
		Assert.Same(music, SoundGame.control);
		// The music is expected to survive the load while the other object is destroyed; a second
		// SoundGame's Awake then destroys itself and leaves control unchanged.
		Application.LoadLevel(1);
		Assert.True(music);
		Assert.False(other);
		SoundGame copy = Host.Add<SoundGame>();
		copy.Awake();
		Assert.Same(music, SoundGame.control);
		Assert.False(copy);
		music.Start();
		music.Update();
		Assert.True(music.f.activeSelf);
		// StopSound takes effect on the next Update.
		music.StopSound = true;
		music.Update();
		Assert.False(music.f.activeSelf);
	}
}
