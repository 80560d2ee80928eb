// Plays one level through the game's real scripts, doing the engine's part: it creates the objects,
// joins them as the scenes would and runs frames. Its only physics: bodies move by their velocity,
// a trigger fires when the hero or a bullet reaches its x, and a jump lands half a second later.
using System.Collections.Generic;
using UnityEngine;

static class Program
{
	/// <summary>
	/// 60 frames make a second, so frame 30 is at 0.5 s.
	/// </summary>
	const float Step = 1 / 60f;
	static int frame;
	/// <summary>
	/// Scripts whose Start has run; a script starts on its first frame enabled on an active object,
	/// so the disabled end screens start only when shown.
	/// </summary>
	static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
	/// <summary>
	/// Mover and trigger pairs already fired, so a mover that stays past a trigger's x calls it
	/// only once.
	/// </summary>
	static HashSet<KeyValuePair<Collider2D, MonoBehaviour>> reached = new HashSet<KeyValuePair<Collider2D, MonoBehaviour>>();
	static Dictionary<string, string> shown = new Dictionary<string, string>();
	static Character hero;
	static GameObject ground;
	/// <summary>
	/// Landing time of an airborne hero; it stays half a second ahead while the hero is grounded.
	/// </summary>
	static float landAt;

	static int Main()
	{
		// The menu button spans x 100 to 180 and y 100 to 180, so Tap(120, ...) hits it.
		TOuchMenu menu = Button(100).gameObject.AddComponent<TOuchMenu>();
		menu.Texture1 = new GameObject();
		menu.Texture2 = new GameObject();
		menu.Sound = Add<AudioSource>();
		menu.Play = true;
		Awake();
		Frame(new[] { Tap(120, TouchPhase.Began) });
		Show("Play button", menu.Texture2.activeSelf ? "pressed" : "up");
		// The release is expected to load a scene by name; the stub's LoadLevel then destroys
		// every object not kept, so the level below is built on an empty scene.
		Frame(new[] { Tap(120, TouchPhase.Ended) });
		Show("scene loaded", Application.loadedLevelName);

		hero = Add<Character>(0, "Player");
		GameObject player = hero.gameObject;
		player.AddComponent<Animator>();
		player.AddComponent<Collider2D>();
		Rigidbody2D body = player.AddComponent<Rigidbody2D>();
		Score score = player.AddComponent<Score>();
		hero.Player = player;
		hero.cam = new GameObject();
		hero.MoveBack = new GameObject();
		// The jump button spans x 10 to 90 and the shoot button 400 to 480, so the taps at x 300
		// hit neither.
		hero.JumpButton = Button(10);
		hero.JumpButton1 = new GameObject();
		hero.JumpButton2 = new GameObject();
		hero.JumpSound = Add<AudioSource>();
		// At speed 2 the hero covers 2/60 of a unit a frame, reaching x 4 near 2 s, x 10 near 5 s
		// and x 16 near 8 s.
		hero.speed = 2;
		hero.JumpDistance = 5;
		hero.rateJump = 0.5f;
		hero.CameraLimit = 14;
		hero.jump = hero.Anim = true;
		ground = Add<Collider2D>(0, "Ground").gameObject;

		LevelFaileds failed = Add<LevelFaileds>();
		failed.enabled = false;
		LevelComplete complete = Add<LevelComplete>();
		complete.enabled = false;
		complete.Level = 2;
		score.LevelFailed = failed.gameObject;
		score.LevelComplet = complete.gameObject;
		score.ScoreText = Add<GUIText>();
		score.BulletText = Add<GUIText>();
		score.d = Add<GUIText>();
		score.ShootTexture1 = new GameObject();
		score.ShootTexture2 = new GameObject();

		ShootBooton shoot = Button(400).gameObject.AddComponent<ShootBooton>();
		shoot.Player = player;
		shoot.ShootTexture1 = score.ShootTexture1;
		shoot.ShootTexture2 = score.ShootTexture2;
		shoot.Sound = Add<AudioSource>();
		shoot.barrelEnd = player.transform;
		shoot.speedShoot = 8;
		// Kept at x -1000 so that the prefab, tagged Bullet and given a collider, never reaches a
		// trigger.
		shoot.rocketPrefab = Add<Rigidbody2D>(-1000, "Bullet");
		shoot.rocketPrefab.gameObject.AddComponent<Collider2D>();
		shoot.rocketPrefab.gameObject.AddComponent<DestroyBullet>();

		BulletAdd pickup = Add<BulletAdd>(4);
		pickup.Player = player;
		pickup.Sound = Add<AudioSource>();
		pickup.Bullet = pickup.gameObject;
		Golden coin = Add<Golden>(6);
		coin.a = coin.gameObject;
		coin.Player = player;
		coin.Sound = Add<AudioSource>();
		coin.NumberScore = 1;
		coin.NumberScoreTotal = 10;
		Stop obstacle = Add<Stop>(10);
		obstacle.LevelFailed = failed.gameObject;
		obstacle.Plancton = Add<Rigidbody2D>(11).gameObject;
		Add<LevelEnd>(16).LevelComplet = complete.gameObject;

		Awake();
		for (int n = 1; n < 1200 && Application.loadedLevel != complete.Level; n++)
		{
			// Space jumps at frame 30; A fires at frame 60, after the landing, from x near 2; at 8
			// units a second the bullet meets the obstacle near 2 s, and the obstacle is gone near
			// 4 s, before the hero arrives.
			KeyCode[] keys = n == 30 ? new[] { KeyCode.Space } : n == 60 ? new[] { KeyCode.A } : new KeyCode[0];
			// Taps are sent only while the complete screen is shown; its tap loads level 2 and
			// ends the loop.
			Frame(complete.enabled ? new[] { Tap(300, TouchPhase.Began) } : new Touch[0], keys);
			Show("hero", body.velocity.y != 0 ? "jumps, velocity y " + body.velocity.y : "runs, can jump: " + hero.jump);
			int flying = 0;
			foreach (Rigidbody2D bullet in Object.FindObjectsOfType(typeof(Rigidbody2D)))
				if (bullet.tag == "Bullet" && bullet != shoot.rocketPrefab)
					flying++;
			Show("bullets flying", flying.ToString());
			Show("Score's texts", "score" + score.ScoreText.text + ", bullets" + score.BulletText.text + ", total" + score.d.text);
			Show("obstacle", obstacle ? "standing" : "destroyed, Plancton velocity y " + obstacle.Plancton.rigidbody2D.velocity.y);
			Show("level", failed.enabled ? "failed" : complete.enabled ? "complete, tap to continue" : "playing");
		}
		Show("scene loaded", "level " + Application.loadedLevel);
		return Application.loadedLevel == complete.Level ? 0 : 1;
	}

	static T Add<T>(float x = 0, string tag = "Untagged") where T : Component, new()
	{
		GameObject gameObject = new GameObject();
		gameObject.tag = tag;
		gameObject.transform.position = new Vector3(x, 0, 0);
		return gameObject.AddComponent<T>();
	}

	static GUITexture Button(float x)
	{
		GUITexture texture = Add<GUITexture>();
		texture.pixelInset = new Rect(x, 100, 80, 80);
		return texture;
	}

	static Touch Tap(float x, TouchPhase phase)
	{
		return new Touch { position = new Vector2(x, 120), phase = phase };
	}

	static void Show(string what, string value)
	{
		string before;
		if (shown.TryGetValue(what, out before) && before == value)
			return;
		shown[what] = value;
		System.Console.WriteLine("{0,5:0.00}s  {1}: {2}", Time.time, what, value);
	}

	static void Call(MonoBehaviour script, string method, params object[] arguments)
	{
		// GetMethod with only a name finds public methods, so an Awake, Start, Update or handler
		// that is not public is skipped, just like a missing one.
		System.Reflection.MethodInfo info = script.GetType().GetMethod(method);
		if (info != null)
			info.Invoke(script, arguments);
	}

	static void Awake()
	{
		foreach (MonoBehaviour script in Object.FindObjectsOfType(typeof(MonoBehaviour)))
			Call(script, "Awake");
	}

	/// <summary>One frame as the engine runs it: time and input, Start and Update of each live script, then physics.</summary>
	static void Frame(Touch[] touches, KeyCode[] keys = null)
	{
		Time.time = ++frame * Step;
		Time.deltaTime = Step;
		Input.touches = touches;
		Input.keysDown = new List<KeyCode>(keys ?? new KeyCode[0]);
		// The list is taken before any Update, so a bullet spawned this frame is first updated on
		// the next frame; the check below skips scripts destroyed meanwhile.
		foreach (MonoBehaviour script in Object.FindObjectsOfType(typeof(MonoBehaviour)))
		{
			if (!script || !script.enabled || !script.gameObject.activeSelf)
				continue;
			if (started.Add(script))
				Call(script, "Start");
			Call(script, "Update");
		}
		foreach (Rigidbody2D body in Object.FindObjectsOfType(typeof(Rigidbody2D)))
			body.transform.Translate(body.velocity.x * Step, body.velocity.y * Step, 0);
		if (!hero)
			return;
		Object[] scripts = Object.FindObjectsOfType(typeof(MonoBehaviour));
		if (hero.rigidbody2D.velocity.y == 0)
			landAt = Time.time + 0.5f;
		else if (Time.time >= landAt)
		{
			// Landing zeroes both axes of velocity, puts the hero back at y 0 and tells each
			// script on his object that he touched Ground.
			hero.rigidbody2D.velocity = new Vector2(0, 0);
			hero.transform.position = new Vector3(hero.transform.position.x, 0, 0);
			foreach (MonoBehaviour script in scripts)
				if (script.gameObject == hero.gameObject)
					Call(script, "OnCollisionEnter2D", new Collision2D { gameObject = ground });
		}
		foreach (Collider2D mover in Object.FindObjectsOfType(typeof(Collider2D)))
			if (mover.tag == "Player" || mover.tag == "Bullet")
				foreach (MonoBehaviour script in scripts)
					if (mover && script && script.gameObject != mover.gameObject && mover.transform.position.x >= script.transform.position.x
						&& script.GetType().GetMethod("OnTriggerEnter2D") != null && reached.Add(new KeyValuePair<Collider2D, MonoBehaviour>(mover, script)))
						Call(script, "OnTriggerEnter2D", mover);
	}
}
