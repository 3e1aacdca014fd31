// The scenes "logo" and "gameplay", built the way their scene files would hold them: every field that a
// script reads is set, objects are named after the fields that hold them, art and sounds are blank.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Example {
	/// <summary>
	/// Read by the tap and hit commands. After a level load destroys its object, the implicit bool
	/// check in those commands treats it as false, even though the reference is not null.
	/// </summary>
	public static GameController controller;
	/// <summary>
	/// Every label the look command prints, in the order added. Gameplay clears it first, so a
	/// reload of that level does not keep the labels of the destroyed scene.
	/// </summary>
	static List<UILabel> labels = new List<UILabel>();

	/// <summary>
	/// Registered under "logo" in Start. The logo script gets its sound object before any frame
	/// runs.
	/// </summary>
	static void Logo() {
		Add<logo>("logo").LogoSound = Add<AudioSource>("LogoSound");
		Add<ChartBoostManager>("ChartBoostManager");
	}

	static void Gameplay() {
		labels.Clear();
		var sounds = Add<SoundManger>("SoundManger");
		// Fill has to run before the volume line, because BgSound is only created there, as an
		// AudioSource under the manager.
		Fill(sounds);
		sounds.BgSound.volume = 0.7f;

		var ui = Add<GameUIManger>("GameUIManger");
		// The Parent calls below move objects that Fill made under the UI manager into their
		// panels. Hiding a panel then hides its children too, because activeInHierarchy checks
		// every parent.
		Fill(ui);
		ui.StoryObject.AddComponent<Animator>();
		Parent(ui.TitleObject, ui.EnglishTitle, ui.ChineseTitle);
		Parent(ui.HelpPanel, ui.EnglishHelp, ui.ChineseHelp);
		Parent(ui.TutorialPanel, ui.EnglishHelp2, ui.ChineseHelp2);
		Parent(ui.MBPanel, ui.MBcnObject, ui.MBenObject);
		Parent(ui.UpdatePanel, ui.NoUpdateButton);
		Parent(ui.GameOverPanel, ui.ScoreLabel.gameObject, ui.BestScoreLabel.gameObject);
		var buttons = new[] { ui.SettingButton, ui.MbButton, ui.MoregameButton, ui.LeaderBoardButton, ui.RateButton };
		// Each menu button slides 100 units lower than the one before it. SettingButton at i = 0
		// gets (0, -100, 0), and RateButton at i = 4 gets (0, -500, 0).
		for (int i = 0; i < buttons.Length; i++) buttons[i].AddComponent<TweenPosition>().to = new Vector3(0, -100 * (i + 1), 0);
		// Hidden objects and their children fail activeInHierarchy, so the frame loop does not
		// wake their scripts until a script shows them. The hide lines that SetActive logs are not
		// printed, because the builder runs while the engine is loading.
		foreach (var hidden in new[] { ui.InGameUI, ui.PauseButton, ui.ShieldButton, ui.MbButton, ui.MoregameButton, ui.LeaderBoardButton,
				ui.RateButton, ui.SettingPanel, ui.ShopPanel, ui.PausePanel, ui.HelpPanel, ui.AboutPanel, ui.GameOverPanel, ui.RatePanel,
				ui.MBPanel, ui.UpdatePanel, ui.TutorialPanel, ui.LoadingPanel, ui.ChineseTitle, ui.ChineseHelp, ui.ChineseHelp2,
				ui.WarnningLeft, ui.WarnningRight, ui.MBcnObject, ui.BeatBestObject })
			hidden.SetActive(false);
		var inGame = ui.InGameUI.transform;
		// The score label is not a field that Fill sees, so it is added to labels by hand. As a
		// child of InGameUI, it only shows in look while the in-game UI is active.
		var score = Add<UILabel>("scoreDisplayer", inGame);
		score.gameObject.AddComponent<scoreDisplayer>();
		labels.Add(score);

		var yeti = Add<player>("player");
		yeti.transform.position = new Vector3(-11, -10, -5);
		yeti.transform.localScale = new Vector3(5, 5, 0.3f);
		yeti.gameObject.AddComponent<SpriteRenderer>().enabled = false;
		yeti.gameObject.AddComponent<BoxCollider>().size = new Vector3(0.5f, 1, 100);
		yeti.gameObject.AddComponent<Rigidbody>();
		var clips = yeti.gameObject.AddComponent<Animation>();
		foreach (var clip in new[] { "leftToRightJump", "rightToLeftJump", "powerAnimation1", "powerAnimation2", "powerAnimation3", "leftToDie", "rightToDie" })
			clips.AddClip(new AnimationClip { name = clip, length = clip.StartsWith("power") ? 1 : 0.5f }, clip);
		yeti.animSpeed = 1;
		yeti.runAnimationTextureSpeed = 10;
		yeti.FillCrazySprite = Add<UI2DSprite>("FillCrazySprite", inGame);
		yeti.FillBananaObject = Add<UISprite>("FillBananaObject", inGame);
		yeti.FillBananaObject.gameObject.AddComponent<TweenScale>().enabled = false;
		yeti.runSprite = Art<Sprite>("run", 4);
		yeti.bigRunSprite = Art<Sprite>("bigRun", 4);
		yeti.jumpSprite = Art<Sprite>("jump", 2);
		yeti.fallSprite = Art<Sprite>("fall", 1);
		yeti.flySprite = Art<Sprite>("fly", 4);
		yeti.rollSprite = new Sprite { name = "roll" };
		yeti.powerSprite = Art<Sprite>("power", 10);
		// Three renderers at the scene root, named powerRenderer0 to powerRenderer2.
		yeti.powerRenderers = Enumerable.Range(0, 3).Select(i => Add<SpriteRenderer>("powerRenderer" + i)).ToArray();
		// The effect arrays hold prefabs, which neither run nor show until a script copies them.
		yeti.particleEfects = Effects("particleEffect", 4);
		yeti.fruitEfects = Effects("fruitEffect", 8);
		yeti.shurikenEfects = Effects("shurikenEffect", 5);
		var shield = Add<shieldPosition>("shield");
		shield.target = yeti.transform;
		shield.shieldSprite = Art<Sprite>("shield", 4);
		shield.shieldAnimationTextureSpeed = 10;
		yeti.shieldTransform = shield.transform;
		yeti.shiledRender = shield.gameObject.AddComponent<SpriteRenderer>();
		// Fill runs last for the player, so only the public fields that are still null get blank
		// objects. Everything set above is kept.
		Fill(yeti);

		controller = Add<GameController>("GameController");
		controller.objects = new GameObject[0];
		controller.preloadParticles = new GameObject[0];
		controller.BarrierObjects = Enumerable.Range(0, 11).Select(i => Barrier(i)).ToArray();
		controller.ShieldObjects = new[] { Prefab("shield", "Untagged", -9, typeof(treeTranslate)) };
		// Fruit lanes come from i * 9 - 9: fruit at x = -9, Banana at 0 and wm at 9.
		controller.FruitObjects = new[] { "fruit", "Banana", "wm" }.Select((name, i) => Prefab(name, "fruit", i * 9 - 9, typeof(treeTranslate))).ToArray();
		// Even slots are birds and odd slots are shurikens of rising level: i = 1, 3, 5, 7 and 9
		// give ninjaShuriken1 to ninjaShuriken5.
		controller.BirdObjects = Enumerable.Range(0, 10).Select(i => i % 2 == 0 ? Bird() : Shuriken(i / 2 + 1)).ToArray();
		controller.ClimbObjects = Enumerable.Range(0, 10).Select(i => Climber()).ToArray();
		controller.FallObjects = Enumerable.Range(0, 10).Select(i => Prefab("fall", "enemy", i % 2 == 0 ? -9 : 9, typeof(penguinTranslate))).ToArray();

		var background = Add<backGroundTranslate>("backGround");
		background.speedFactor = 0.1f;
		var road = Add<newBoundGenerator>("newBoundGenerator");
		road.BGTransform = background.transform;
		road.roadSpriteRenderer1 = Add<SpriteRenderer>("road1", road.transform);
		road.roadSpriteRenderer2 = Add<SpriteRenderer>("road2", road.transform);
		road.roadSprite = Art<Sprite>("road", 5);
		road.shadeSprite = Art<Sprite>("shade", 4);
		Add<treeTranslate>("tree").transform.position = new Vector3(-12, 10, 0);
		Add<scrollWAll>("scrollWAll").gameObject.AddComponent<Renderer>();
		Add<moveClouds>("moveClouds").speed = -2;
		Add<staticSpeed>("staticSpeed");
		Add<displayFps>("displayFps").gameObject.AddComponent<GUIText>();
		var glow = Add<SmoothFollow2D>("SmoothFollow2D");
		glow.target = yeti.transform;
		glow.speed = 3;
	}

	/// <summary>
	/// A null parent leaves the object at the root, where the next level load destroys it unless it
	/// was kept with DontDestroyOnLoad.
	/// </summary>
	static GameObject Obj(string name, Transform parent) {
		var g = new GameObject(name);
		g.transform.parent = parent;
		return g;
	}

	static T Add<T>(string name, Transform parent = null) where T : Component {
		return Obj(name, parent).AddComponent<T>();
	}

	// Each GameObject or behaviour field still empty gets its own object, named after the field, under the holder.
	static void Fill(Component holder) {
		// Only public instance fields are seen. Fields whose type is neither GameObject nor a
		// Behaviour, such as Transform or Renderer, stay null.
		foreach (var field in holder.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			if (field.GetValue(holder) != null) continue;
			if (field.FieldType == typeof(GameObject))
				field.SetValue(holder, Obj(field.Name, holder.transform));
			else if (field.FieldType.IsSubclassOf(typeof(Behaviour)))
				field.SetValue(holder, Obj(field.Name, holder.transform).AddComponent(field.FieldType));
			// This runs for every UILabel field, including fields that were already set before
			// Fill, so those labels are listed too.
			if (field.FieldType == typeof(UILabel)) labels.Add((UILabel)field.GetValue(holder));
		}
	}

	static void Parent(GameObject parent, params GameObject[] children) {
		foreach (var child in children) child.transform.parent = parent.transform;
	}

	/// <summary>
	/// Names run from name0 upward: Art&lt;Sprite&gt;("run", 4) gives run0 to run3.
	/// </summary>
	static T[] Art<T>(string name, int count) where T : UnityEngine.Object, new() {
		return Enumerable.Range(0, count).Select(i => new T { name = name + i }).ToArray();
	}

	static GameObject[] Effects(string name, int count) {
		return Enumerable.Range(0, count).Select(i => Engine.Prefab(new GameObject(name + i))).ToArray();
	}

	// A spawn template above the screen, with its collider, tag and scripts.
	static GameObject Prefab(string name, string tag, float x, params Type[] scripts) {
		// Templates start at y = 20, and x chooses the lane. Engine.Prefab keeps them out of the
		// frame loop until they are copied.
		var g = Engine.Prefab(new GameObject(name));
		g.tag = tag;
		g.transform.position = new Vector3(x, 20, -5);
		g.AddComponent<BoxCollider>();
		g.AddComponent<SpriteRenderer>();
		foreach (var script in scripts) g.AddComponent(script);
		return g;
	}

	static GameObject Barrier(int i) {
		// Even indices go to x = -9 and odd ones to 9. Indices 0, 3, 6 and 9 also get a texture
		// swapper holding barrier0 to barrier2.
		var g = Prefab("Barrier" + i, "enemy", i % 2 == 0 ? -9 : 9, typeof(treeTranslate));
		if (i % 3 == 0) g.AddComponent<changeMaterialTexture>().textures = Art<Texture>("barrier", 3);
		return g;
	}

	static GameObject Bird() {
		var g = Prefab("bird", "enemy", -5, typeof(flyEnemy));
		var fly = g.GetComponent<flyEnemy>();
		fly.flySprite = Art<Sprite>("bird", 4);
		fly.animationTextureSpeed = 10;
		return g;
	}

	static GameObject Shuriken(int level) {
		// Every shuriken starts at x = 15 and shares the same fixed target.
		var g = Prefab("ninjaShuriken" + level, "enemy", 15, typeof(shurikenEnemy));
		var shuriken = g.GetComponent<shurikenEnemy>();
		shuriken.myTransform = g.transform;
		shuriken.target = new Vector3(-20, -16, -5);
		return g;
	}

	static GameObject Climber() {
		// Climbers start at x = 0 and carry both the vertical mover and the tree scroller.
		var g = Prefab("Climbing", "enemy", 0, typeof(verticalMovementEnemy), typeof(treeTranslate));
		var climber = g.GetComponent<verticalMovementEnemy>();
		climber.runTextures = Art<Texture>("climb", 4);
		climber.moveMentSpeed = 3;
		climber.runAnimationTextureSpeed = 10;
		return g;
	}
}
