/*
 * Checks the level's trigger scripts, end screens and timed movers by calling OnTriggerEnter2D,
 * Start and Update directly, with Host fixing the time and touches first. Each trigger is first
 * handed the shared Enemy collider and must ignore it, then a collider with the tag it reacts to.
 * A destroyed object is checked by its bool conversion, which turns false once Time.time reaches
 * the destroy time.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Created once and shared by every test here, so its eulerAngles must stay untouched for the
	/// Melc test's check of 0.
	/// </summary>
	static Collider2D Enemy = Host.Add<Collider2D>("Enemy");

	[Fact]
	public void BulletPickupGivesThePlayerABullet()
	{
		Host.Frame(0);
		BulletAdd pickup = Host.Add<BulletAdd>();
		pickup.Bullet = pickup.gameObject;
		pickup.Player = Host.Add<Score>().gameObject;
		pickup.Sound = Host.Add<AudioSource>();
		pickup.OnTriggerEnter2D(Enemy);
		Assert.True(pickup);
		pickup.OnTriggerEnter2D(Host.Add<Collider2D>("Player"));
		Assert.Equal(5, pickup.Player.GetComponent<Score>().bullet);
		Assert.True(pickup.Sound.isPlaying);
		Assert.False(pickup);
	}

	[Fact]
	public void BulletGoesWhenItHitsTheGround()
	{
		Host.Frame(0);
		DestroyBullet bullet = Host.Add<DestroyBullet>("Bullet");
		bullet.OnTriggerEnter2D(Enemy);
		Assert.True(bullet);
		bullet.OnTriggerEnter2D(Host.Add<Collider2D>("Ground"));
		Assert.False(bullet);
	}

	[Fact]
	public void CoinAddsToTheScoresAndGoes()
	{
		Host.Frame(0);
		Golden coin = Host.Add<Golden>();
		coin.a = coin.gameObject;
		coin.Player = Host.Add<Score>().gameObject;
		coin.Sound = Host.Add<AudioSource>();
		coin.NumberScore = 1;
		coin.NumberScoreTotal = 10;
		coin.OnTriggerEnter2D(Enemy);
		Assert.True(coin);
		coin.OnTriggerEnter2D(Host.Add<Collider2D>("Player"));
		Assert.Equal(1, coin.Player.GetComponent<Score>().score);
		Assert.Equal(10, coin.Player.GetComponent<Score>().scoreTotal);
		Assert.True(coin.Sound.isPlaying);
		Assert.False(coin);
	}

	static LevelFaileds FailedScreen()
	{
		LevelFaileds failed = Host.Add<LevelFaileds>();
		failed.enabled = false;
		failed.Level = 6;
		return failed;
	}

	[Fact]
	public void PlayerHittingAnObstacleFailsTheLevelAndATapReplays()
	{
		LevelFaileds failed = FailedScreen();
		Sketch sketch = Host.Add<Sketch>();
		sketch.LevelFailed = failed.gameObject;
		LevelFailed levelFailed = Host.Add<LevelFailed>();
		levelFailed.LevelFailedScript = failed.gameObject;
		Stop stop = Host.Add<Stop>();
		stop.LevelFailed = failed.gameObject;
		// Sketch, LevelFailed and Stop are each expected to enable the failed screen on Player
		// contact; the screen is disabled again before each one.
		System.Action<Collider2D>[] obstacles = { sketch.OnTriggerEnter2D, levelFailed.OnTriggerEnter2D, stop.OnTriggerEnter2D };
		foreach (System.Action<Collider2D> obstacle in obstacles)
		{
			failed.enabled = false;
			obstacle(Enemy);
			Assert.False(failed.enabled);
			obstacle(Host.Add<Collider2D>("Player"));
			Assert.True(failed.enabled);
		}
		// Two touches in one frame load nothing; a single touch loads the screen's Level 6.
		Host.OnlyOneTapLoads(failed.Update, 6);
	}

	[Fact]
	public void FailedLevelWaitsRateTimeBeforeATapCounts()
	{
		LevelFaileds failed = FailedScreen();
		failed.rateTime = 2;
		Host.Frame(5);
		failed.enabled = true;
		// Start at 5 with rateTime 2 puts the earliest counted tap at 7, so the tap at 6 is
		// ignored and the one at 7.5 loads.
		failed.Start();
		Application.loadedLevel = -1;
		Host.Frame(6, Host.On(TouchPhase.Began));
		failed.Update();
		Assert.Equal(-1, Application.loadedLevel);
		Host.Frame(7.5f, Host.On(TouchPhase.Began));
		failed.Update();
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void ShotObstacleGoesAfterTwoSecondsAndSendsPlanctonUp()
	{
		Host.Frame(10);
		Stop stop = Host.Add<Stop>();
		stop.Plancton = Host.Add<Rigidbody2D>().gameObject;
		Collider2D bullet = Host.Add<Collider2D>("Bullet");
		stop.OnTriggerEnter2D(bullet);
		// The bullet is destroyed at once; the obstacle's Destroy is delayed 2 s, so from the hit
		// at 10 it stays live at 11.9 and tests false from 12.
		Assert.False(bullet);
		Assert.Equal(new Vector2(0, 1), stop.Plancton.rigidbody2D.velocity);
		Host.Frame(11.9f);
		Assert.True(stop);
		Host.Frame(12);
		Assert.False(stop);
	}

	[Fact]
	public void LevelEndCompletesTheLevelAndOneTapContinues()
	{
		LevelComplete complete = Host.Add<LevelComplete>();
		complete.enabled = false;
		complete.Level = 7;
		LevelEnd end = Host.Add<LevelEnd>();
		end.LevelComplet = complete.gameObject;
		end.OnTriggerEnter2D(Enemy);
		Assert.False(complete.enabled);
		end.OnTriggerEnter2D(Host.Add<Collider2D>("Player"));
		Assert.True(complete.enabled);
		Host.OnlyOneTapLoads(complete.Update, 7);
	}

	[Fact]
	public void PlayerSetsThePlanctonGoingLeft()
	{
		PlanctonGo plancton = Host.Add<PlanctonGo>();
		plancton.enabled = false;
		plancton.Speed = 3;
		TrigGoPlancton trigger = Host.Add<TrigGoPlancton>();
		trigger.Plancton = plancton.gameObject;
		trigger.OnTriggerEnter2D(Enemy);
		Assert.False(plancton.enabled);
		trigger.OnTriggerEnter2D(Host.Add<Collider2D>("Player"));
		Assert.True(plancton.enabled);
		Time.deltaTime = 0.5f;
		plancton.Update();
		// Speed 3 times deltaTime 0.5 moves the enabled plancton 1.5 units left from 0.
		Assert.Equal(-1.5f, plancton.transform.position.x);
	}

	[Fact]
	public void SpongeAnimationStartsRateTimeAfterStart()
	{
		TimeSpongeAnim timer = Host.Add<TimeSpongeAnim>();
		timer.Sponge = Host.Add<Animator>().gameObject;
		timer.Sponge.GetComponent<Animator>().enabled = false;
		timer.rateTime = 2;
		Host.Frame(1);
		// Start at 1 plus rateTime 2 gives 3, so the animator is still off at 2.5 and on at 3.5.
		timer.Start();
		Host.Frame(2.5f);
		timer.Update();
		Assert.False(timer.Sponge.GetComponent<Animator>().enabled);
		Host.Frame(3.5f);
		timer.Update();
		Assert.True(timer.Sponge.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void MelcTurnsOnlyForMelcTriggers()
	{
		Collider2D melc = Host.Add<Collider2D>("Melc");
		Rotate180 turn = Host.Add<Rotate180>();
		turn.check = true;
		// With check set, each Melc trigger flips the collider's y angle, to 180 and then back to
		// 0; the Enemy collider is left alone.
		turn.OnTriggerEnter2D(melc);
		Assert.Equal(180, melc.transform.eulerAngles.y);
		turn.OnTriggerEnter2D(Enemy);
		Assert.Equal(0, Enemy.transform.eulerAngles.y);
		turn.OnTriggerEnter2D(melc);
		Assert.Equal(0, melc.transform.eulerAngles.y);

		RotateMelc set = Host.Add<RotateMelc>();
		set.Melc = new GameObject();
		set.rot = 90;
		set.OnTriggerEnter2D(Enemy);
		Assert.Equal(0, set.Melc.transform.eulerAngles.y);
		// RotateMelc sets its Melc object's y angle to rot only when a Melc-tagged collider
		// enters.
		set.OnTriggerEnter2D(melc);
		Assert.Equal(90, set.Melc.transform.eulerAngles.y);
	}
}
