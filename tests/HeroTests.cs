/*
 * Drives the hero, shoot button and score display by calling their Start and Update directly after
 * Host has set the frame's time, touches and keys. Builders wire each script to the objects it
 * needs, and both buttons' images cover (0, 0)-(10, 10), so Host.On's touch at (5, 5) hits them.
 * With Time.deltaTime at 0.5, speed 2 moves one whole unit per Update, so positions compare
 * exactly.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class HeroTests
{
	static Character Hero()
	{
		Character hero = Host.Add<Character>("Player");
		hero.gameObject.AddComponent<Animator>();
		hero.gameObject.AddComponent<Rigidbody2D>();
		hero.Player = hero.gameObject;
		hero.cam = new GameObject();
		hero.MoveBack = new GameObject();
		hero.JumpButton = Host.Add<GUITexture>();
		hero.JumpButton.pixelInset = new Rect(0, 0, 10, 10);
		hero.JumpButton1 = new GameObject();
		hero.JumpButton2 = Host.Image(false);
		hero.JumpSound = Host.Add<AudioSource>();
		hero.speed = 2;
		hero.JumpDistance = 5;
		hero.rateJump = 1;
		hero.CameraLimit = 3;
		hero.jump = true;
		// Clears the touches and keys a previous test left in the static input, and puts Start at
		// time 0.
		Host.Frame(0);
		Time.deltaTime = 0.5f;
		hero.Start();
		return hero;
	}

	static void Step(Character hero, float heroX)
	{
		hero.transform.position = new Vector3(heroX, 0, 0);
		hero.Update();
	}

	[Fact]
	public void HeroRunsAndTheCameraFollowsUntilHeIsBehindOrPastTheLimit()
	{
		Character hero = Hero();
		// The first Update moves hero, camera and MoveBack from 0 to 1; the hero placed at -1,
		// behind the camera, leaves it at 1.
		hero.Update();
		Assert.Equal(1, hero.transform.position.x);
		Assert.Equal(1, hero.cam.transform.position.x);
		Assert.Equal(1, hero.MoveBack.transform.position.x);
		Step(hero, -1);
		Assert.Equal(1, hero.cam.transform.position.x);
		Step(hero, 1);
		Step(hero, 2);
		// Starting from x 3, equal to CameraLimit, the camera still follows to 4; starting from 4,
		// past it, camera and MoveBack stay at 4.
		Step(hero, 3);
		Assert.Equal(4, hero.cam.transform.position.x);
		Assert.False(hero.stopCam);
		Step(hero, 4);
		Assert.Equal(4, hero.cam.transform.position.x);
		Assert.Equal(4, hero.MoveBack.transform.position.x);
	}

	static bool Jumped(Character hero)
	{
		// JumpDistance 5 is the expected vertical velocity; clearing it lets the next call see
		// only a new jump.
		bool jumped = hero.rigidbody2D.velocity.y == 5;
		hero.rigidbody2D.velocity = new Vector2(0, 0);
		return jumped;
	}

	[Fact]
	public void SpaceJumpsOnceUntilTheHeroLandsOnGroundAndRateJumpHasPassed()
	{
		Character hero = Hero();
		Host.Key(1, KeyCode.Space);
		hero.Update();
		Assert.True(Jumped(hero));
		Assert.True(hero.JumpSound.isPlaying);
		Assert.False(hero.Anim);
		// Half a second after the jump, less than rateJump 1, landing on Ground does not yet allow
		// another jump; at 2.5 s it does.
		Host.Key(1.5f, KeyCode.Space);
		hero.OnCollisionEnter2D(new Collision2D { gameObject = Host.Add<Collider2D>("Ground").gameObject });
		hero.Update();
		Assert.False(Jumped(hero));
		Host.Key(2.5f, KeyCode.Space);
		hero.Update();
		Assert.True(Jumped(hero));
		Host.Key(4, KeyCode.Space);
		// A collision with an object tagged Wall is not a landing, so the jump at 2.5 s still
		// blocks this one.
		hero.OnCollisionEnter2D(new Collision2D { gameObject = Host.Add<Collider2D>("Wall").gameObject });
		hero.Update();
		Assert.False(Jumped(hero));
	}

	[Fact]
	public void JumpButtonJumpsOnTouchAndSwapsItsImagesBackOnRelease()
	{
		Character hero = Hero();
		// (5, 5) lies inside the jump button's inset, so the touch jumps and swaps its images.
		Host.Frame(1, Host.On(TouchPhase.Began));
		hero.Update();
		Assert.True(Jumped(hero));
		Assert.False(hero.JumpButton1.activeSelf);
		Assert.True(hero.JumpButton2.activeSelf);
		Host.Frame(2, Host.On(TouchPhase.Ended));
		hero.Update();
		Assert.True(hero.JumpButton1.activeSelf);
		Assert.False(hero.JumpButton2.activeSelf);
	}

	static Score Player()
	{
		Score score = Host.Add<Score>("Player");
		score.ScoreText = Host.Add<GUIText>();
		score.BulletText = Host.Add<GUIText>();
		score.d = Host.Add<GUIText>();
		score.ShootTexture1 = new GameObject();
		score.ShootTexture2 = new GameObject();
		score.LevelFailed = new GameObject();
		score.LevelFailed.AddComponent<LevelFaileds>().enabled = false;
		score.LevelComplet = new GameObject();
		score.LevelComplet.AddComponent<LevelComplete>().enabled = false;
		return score;
	}

	static ShootBooton ShootButton(Score score)
	{
		ShootBooton button = Host.Button<ShootBooton>();
		button.Player = score.gameObject;
		button.ShootTexture1 = score.ShootTexture1;
		button.ShootTexture2 = score.ShootTexture2;
		button.Sound = Host.Add<AudioSource>();
		button.rocketPrefab = Host.Add<Rigidbody2D>("Bullet");
		button.barrelEnd = new GameObject().transform;
		button.barrelEnd.position = new Vector3(2, 1, 0);
		button.speedShoot = 10;
		return button;
	}

	internal static Rigidbody2D LastShot(ShootBooton button)
	{
		// Reads the private field by reflection, so renaming rocketInstance breaks these tests.
		return (Rigidbody2D)typeof(ShootBooton).GetField("rocketInstance", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button);
	}

	[Fact]
	public void ShotSpawnsABulletAtTheBarrelAndTakesOneUntilNoneAreLeft()
	{
		Score score = Player();
		score.bullet = 1;
		ShootBooton button = ShootButton(score);
		Time.deltaTime = 0.5f;
		Host.Key(0, KeyCode.A);
		button.Update();
		Rigidbody2D shot = LastShot(button);
		// The shot is a copy placed at the barrel (2, 1), not the prefab, and it uses up the only
		// bullet.
		Assert.NotSame(button.rocketPrefab, shot);
		Assert.Equal(new Vector3(2, 1, 0), shot.transform.position);
		Assert.True(shot.velocity.x > 0 && shot.velocity.y == 0);
		Assert.Equal(0, score.bullet);
		Assert.False(score.ShootTexture1.activeSelf);
		Assert.True(score.ShootTexture2.activeSelf);
		// With no bullets left, neither key nor touch makes a new shot, and the count stays at 0.
		Host.Key(1, KeyCode.A);
		button.Update();
		Host.Frame(2, Host.On(TouchPhase.Began));
		button.Update();
		Assert.Same(shot, LastShot(button));
		Assert.Equal(0, score.bullet);
	}

	[Fact]
	public void ShotLeavesAtTheSameSpeedWhateverTheFrameRate()
	{
		ShootBooton button = ShootButton(Player());
		Time.deltaTime = 0.5f;
		button.Shoot();
		// With deltaTime 0.5 the velocity still equals speedShoot 10, so it is not scaled by frame
		// time.
		Assert.Equal(new Vector2(10, 0), LastShot(button).velocity);
	}

	[Fact]
	public void ShootButtonFiresOnTouchAndShowsReadyOnReleaseWhileBulletsAreLeft()
	{
		Score score = Player();
		ShootBooton button = ShootButton(score);
		Host.Frame(0, Host.On(TouchPhase.Began));
		button.Update();
		Assert.NotNull(LastShot(button));
		Assert.Equal(3, score.bullet);
		Assert.True(button.Sound.isPlaying);
		Assert.True(score.ShootTexture2.activeSelf);
		Host.Frame(1, Host.On(TouchPhase.Ended));
		button.Update();
		Assert.True(score.ShootTexture1.activeSelf);
		Assert.False(score.ShootTexture2.activeSelf);
	}

	[Fact]
	public void ScoreShowsItsTextsAndTheReadyImageOnlyWhileTheLevelIsPlayed()
	{
		Score score = Player();
		score.score = 12;
		score.bullet = 3;
		score.scoreTotal = 40;
		score.ShootTexture1.SetActive(false);
		score.LevelFailed.GetComponent<LevelFaileds>().enabled = true;
		score.Update();
		Assert.False(score.ShootTexture1.activeSelf);
		// Each text is the number after one space; the ready image stays hidden while either end
		// screen is enabled, shows when play resumes with bullets left, and stays hidden with
		// none.
		Assert.Equal(" 12", score.ScoreText.text);
		Assert.Equal(" 3", score.BulletText.text);
		Assert.Equal(" 40", score.d.text);
		score.LevelFailed.GetComponent<LevelFaileds>().enabled = false;
		score.LevelComplet.GetComponent<LevelComplete>().enabled = true;
		score.Update();
		Assert.False(score.ShootTexture1.activeSelf);
		score.LevelComplet.GetComponent<LevelComplete>().enabled = false;
		score.Update();
		Assert.True(score.ShootTexture1.activeSelf);
		Assert.False(score.ShootTexture2.activeSelf);
		score.bullet = 0;
		score.ShootTexture1.SetActive(false);
		score.Update();
		Assert.False(score.ShootTexture1.activeSelf);
	}
}
