using UnityEngine;

/// <summary>
/// Builds the scenes that Unity would load from its scene files: the objects that the scripts look up by name,
/// the inspector fields, the tags and the prefabs.
/// </summary>
public static class Scenes
{
	public static void Build(string scene)
	{
		// A name other than these three builds nothing and raises no error.
		switch (scene) {
		case "Title":
			new GameObject("Title").AddComponent<GUI_Title>().background = new Texture2D();
			break;
		case "Main":
			MainScene();
			break;
		case "Inventory":
			InventoryScene();
			break;
		}
	}

	static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>
	/// A prefab that the removers can take: tagged, with a collider.
	/// </summary>
	static GameObject Prefab(string name, string tag)
	{
		GameObject o = Engine.Prefab(name);
		o.tag = tag;
		o.AddComponent<Collider>();
		return o;
	}

	/// <summary>
	/// A creature's prefab: it moves itself and plays animations.
	/// </summary>
	static GameObject Creature(string name)
	{
		// The tag is the name, so the tests find each creature by its own name as a tag.
		GameObject o = Prefab(name, name);
		o.AddComponent<Rigidbody>();
		o.AddComponent<Animation>();
		return o;
	}

	static UILabel Label(string name)
	{
		return new GameObject(name).AddComponent<UILabel>();
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	static void MainScene()
	{
		Make("Floor").tag = "Floor";
		Transform leftWall = Make("LeftWall", -2.2f, 0, 5.56f).transform;
		Transform rightWall = Make("RightWall", 2.2f, 0, 5.56f).transform;
		Transform heaven = Make("Heaven", 0, 20, 0).transform;
		WallCloser closer = Make("WallCloser").AddComponent<WallCloser>();
		closer.leftWall = leftWall;
		closer.rightWall = rightWall;

		// Prefabs. Dead bodies are untagged: no longer counted, they fall off with no score.
		Transform hakka = Engine.Prefab("Hakka").transform;
		Transform[] planes = new Transform[5];
		// This order must match the plane fields set below: planes[0] is "Plane1" and planes[4] is
		// "Plane20".
		int[] points = { 1, 3, 5, 10, 20 };
		for (int i = 0; i < 5; i++) planes[i] = Engine.Prefab("Plane" + points[i]).AddComponent<Feedback>().transform;

		Spider spider = Creature("Spider").AddComponent<Spider>();
		spider.hakka = hakka;
		spider.deadSpider = Prefab("DeadSpider", "Untagged").transform;
		spider.rightWall = rightWall;
		spider.leftWall = leftWall;
		spider.heaven = heaven;
		spider.plane1 = planes[0];
		spider.plane3 = planes[1];

		Butterfly butterfly = Creature("Butterfly").AddComponent<Butterfly>();
		butterfly.hakka = hakka;
		butterfly.deadButterfly = Prefab("DeadButterfly", "Untagged").transform;
		butterfly.plane1 = planes[0];
		butterfly.plane3 = planes[1];

		GameObject girl = Prefab("Girl", "Girl");
		girl.AddComponent<Girl>();
		// The body is the girl's only child; the tests expect her to be removed once it is
		// destroyed.
		Engine.Prefab("GirlBody").transform.parent = girl.transform;

		GameObject camera = Make("MainCamera", 0, 3, -8);
		// The stub's Camera.main finds the camera by this tag.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		// The tests reach the spawner through this object's name, as in "MainCamera SpawnGirl".
		Spawner spawner = camera.AddComponent<Spawner>();
		spawner.blueCoin = Prefab("BlueCoin", "BlueCoin").transform;
		spawner.yellowCoin = Prefab("YellowCoin", "YellowCoin").transform;
		spawner.redCoin = Prefab("RedCoin", "RedCoin").transform;
		spawner.sphere = Prefab("Sphere", "Sphere").transform;
		spawner.girl = girl.transform;
		spawner.butterfly = butterfly.transform;
		spawner.spider = spider.transform;
		// Three rows of 8 at z 1, 0 and -1, with x running from -1.4 (i = 0) to 1.4 (i = 7) in
		// steps of 0.4. The tests count from these 8 per colour.
		for (int i = 0; i < 8; i++) {
			Object.Instantiate(spawner.blueCoin, new Vector3(i * 0.4f - 1.4f, 0.1f, 1), Quaternion.identity);
			Object.Instantiate(spawner.yellowCoin, new Vector3(i * 0.4f - 1.4f, 0.1f, 0), Quaternion.identity);
			Object.Instantiate(spawner.redCoin, new Vector3(i * 0.4f - 1.4f, 0.1f, -1), Quaternion.identity);
		}

		Audio audio = Make("Audio").AddComponent<Audio>();
		audio.bgmLocal = Clip("bgm");
		audio.spawnLocal = Clip("spawn");
		audio.droppedLocal = Clip("dropped");
		audio.hanaLocal = Clip("hana");
		audio.killLocal = Clip("kill");
		GameObject bgm = Make("BGM");
		bgm.AddComponent<AudioSource>();
		bgm.AddComponent<BGM>();

		Make("GameKeeper").AddComponent<GameKeeper>();
		Make("Field").AddComponent<Field>();
		GameObject keeper = Make("ScoreKeeper");
		keeper.AddComponent<ScoreKeeper>().autoChargeTimer = keeper.AddComponent<AutoChargeTimer>();
		Label("ScoreLabel");
		Label("AutoChargeTimerLabel");
		Label("SpawnableCounterLabel");
		Label("BGMLabel").gameObject.AddComponent<BGMButton>();
		Label("SELabel").gameObject.AddComponent<SEButton>();
		Label("VibLabel").gameObject.AddComponent<VibButton>();
		GameObject shake = Make("ShakeSprite");
		shake.AddComponent<UISprite>();
		shake.AddComponent<Shake>();

		// The flower cards: locked ones show the locked atlas.
		UIAtlas locked = Engine.Prefab("HanaLocked").AddComponent<UIAtlas>();
		UIAtlas unlocked = Engine.Prefab("Hana").AddComponent<UIAtlas>();
		// It starts on the locked atlas; choosing an unlocked card switches it.
		Make("HanaSelected").AddComponent<UISprite>().atlas = locked;
		Label("Description");
		FrontRemover front = Make("FrontRemover").AddComponent<FrontRemover>();
		Transform hanaHakka = Engine.Prefab("HanaHakka").transform;
		// Cards run from 1 to 12, matching the names "hana1" to "hana12" and the FrontRemover
		// fields.
		for (int i = 1; i <= 12; i++) {
			GameObject card = Make("hana" + i);
			card.AddComponent<UISlicedSprite>().atlas = locked;
			card.AddComponent<Hanafuda>().hana = unlocked;
			FeedbackHana feedback = Engine.Prefab("FeedbackHana" + i).AddComponent<FeedbackHana>();
			feedback.hanaHakka = hanaHakka;
			// GetField sees only public fields and gives null for a missing name, so SetValue
			// throws if FrontRemover lacks a public field hana1 to hana12.
			typeof(FrontRemover).GetField("hana" + i).SetValue(front, feedback.transform);
		}
		front.spawner = spawner;
		front.plane1 = planes[0];
		front.plane3 = planes[1];
		front.plane5 = planes[2];
		front.plane10 = planes[3];
		front.plane20 = planes[4];
		Make("Remover").AddComponent<Remover>();

		GameObject pusher = Make("Pusher", 0, 0.2f, 2);
		pusher.AddComponent<Rigidbody>();
		pusher.AddComponent<Pusher>();
		GameObject box = Make("Box", 0, 2, 7);
		box.AddComponent<Rigidbody>();
		box.AddComponent<Box>();
		Make("Earth", 0, 30, 40).AddComponent<Earth>();
		GameObject sea = Make("Sea", 0, -5, 20);
		// One material gives the scroller an offset to move; the tests read materials[0].
		sea.AddComponent<Renderer>().materials = new[] { new Material() };
		sea.AddComponent<AnimatedUVs>();
		GameObject viewport = Make("Viewport");
		viewport.AddComponent<Camera>();
		UIViewport fit = viewport.AddComponent<UIViewport>();
		fit.topLeft = Make("ViewportTopLeft", -2, 6, 2).transform;
		fit.bottomRight = Make("ViewportBottomRight", 2, 2, 2).transform;
		Make("OptionPanel").AddComponent<OptionPanel>();
		Make("AchievementPanel").AddComponent<AchievementPanel>();
	}

	static void InventoryScene()
	{
		GameObject sword = Engine.Prefab("SwordModel");
		// The tag lets the tests find the model.
		sword.tag = "Model";
		InvDatabase db = Make("ItemDatabase").AddComponent<InvDatabase>();
		// Only the sword has a model; the armour's levels run from 5 to 20.
		db.items.Add(new InvBaseItem { id = 1, name = "Sword", slot = InvBaseItem.Slot.Hand, minItemLevel = 1, maxItemLevel = 10, model = sword });
		db.items.Add(new InvBaseItem { id = 2, name = "Armour", slot = InvBaseItem.Slot.Body, minItemLevel = 5, maxItemLevel = 20 });

		GameObject character = Make("Character");
		InvEquipment equipment = character.AddComponent<InvEquipment>();
		// No item has ID 99: the tests expect a warning for it, with 1 and 2 still equipped.
		character.AddComponent<EquipItems>().itemIDs = new[] { 1, 2, 99 };
		Make("RandomItemButton").AddComponent<EquipRandomItem>().equipment = equipment;
		UIItemStorage storage = Make("Storage").AddComponent<UIItemStorage>();

		foreach (InvBaseItem.Slot slot in new[] { InvBaseItem.Slot.Hand, InvBaseItem.Slot.Body }) {
			// The enum name builds the object names, such as "HandPoint" and "HandSlot", which the
			// tests look up.
			GameObject point = Make(slot + "Point");
			// The point is a child of the character; equipped models are parented to the point.
			point.transform.parent = character.transform;
			point.AddComponent<InvAttachmentPoint>().slot = slot;
			UIEquipmentSlot shown = Make(slot + "Slot").AddComponent<UIEquipmentSlot>();
			shown.equipment = equipment;
			shown.slot = slot;
			shown.label = shown.gameObject.AddComponent<UILabel>();
		}
		UIStorageSlot stored = Make("StorageSlot").AddComponent<UIStorageSlot>();
		stored.storage = storage;
		stored.label = stored.gameObject.AddComponent<UILabel>();
	}
}
