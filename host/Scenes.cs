using System.Collections.Generic;
using UnityEngine;

// Each scene's objects, with the values that the engine's inspector would hold, and the Lion prefab.
public static class Scenes
{
	public static void Register()
	{
		Engine.scenes = new List<string> { "menu", "Loading", "Loading1", "upgradelion" };
		for (int i = 1; i <= 10; i++) Engine.scenes.Add("LEVEL" + i);
		Engine.scenes.AddRange(new[] { "levelcomplete", "levelfail", "Gamewin", "levelselection", "levels" });
		Engine.builder = Build;
		Engine.Prefab("Lion1", Lion());
	}

	static void Build(string scene)
	{
		if (scene == "menu") Menu();
		if (scene == "Loading") new GameObject("Loading").AddComponent<loading>();
		if (scene == "Loading1") new GameObject("Loading1").AddComponent<loading1>();
		if (scene == "upgradelion") new GameObject("upgradelion").AddComponent<Upgradelion>();
		if (scene.StartsWith("LEVEL")) Level(int.Parse(scene.Substring(5)));
		if (scene == "levelcomplete") Results(true);
		if (scene == "levelfail") Results(false);
		if (scene == "levels") new GameObject("levels").AddComponent<levels>();
		if (scene == "levelselection") Selection();
	}

	static GameObject Obj(string name, float x, float y, float z, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	// A screen image at viewport (x, y), w by h pixels.
	static GUITexture Tex(string name, float x, float y, float w, float h, Transform parent = null, float alpha = 1)
	{
		GUITexture t = Obj(name, x, y, 0, parent).AddComponent<GUITexture>();
		t.pixelInset = new Rect(0, 0, w, h);
		t.color = new Color(1, 1, 1, alpha);
		return t;
	}

	static GUIText Text(string name, float x, float y, Transform parent = null)
	{
		return Obj(name, x, y, 0, parent).AddComponent<GUIText>();
	}

	static Transform Group(string name, float x = 0, float y = 0)
	{
		return Obj(name, x, y, 0).transform;
	}

	// The cover that BgFade clears as the scene opens.
	static void Cover()
	{
		BgFade fade = Tex("BgFade", 0, 0, Screen.width, Screen.height).gameObject.AddComponent<BgFade>();
		fade.fadeBg = fade.guiTexture;
		fade.fadeInTime = 1;
		fade.fadeOutTime = 1;
	}

	static void Menu()
	{
		Obj("cammainposs", 0, 5, -10);
		Obj("camstartposs", 0, 30, -60);
		Obj("setcammainposs", 6, 5, -10);
		Obj("lvlcammainposs", -6, 5, -10);
		GameObject cam = Obj("Main Camera", 0, 30, -60);
		cam.AddComponent<Camera>();
		menucamera menu = cam.AddComponent<menucamera>();
		menu.titleMain = Tex("titleMain", 1.56f, 0.62f, 400, 120);
		menu.titleFree = Tex("titleFree", 1.69f, 0.5f, 250, 80);

		Transform main = menu.Guigroup = Group("Menugroup");
		Tex("Footer", 0, -1, 1280, 90, main);
		Tex("Play", 0.45f, -1, 128, 90, main);
		Tex("Settings", 0.02f, -1, 90, 90, main);
		Tex("Moregames", 0.91f, -1, 90, 90, main);
		Tex("Achievements", 0.02f, 1.5f, 90, 60, main);
		Tex("Leaderboard", 0.1f, 1.5f, 90, 60, main);
		Tex("Coins", 0.8f, 1.5f, 60, 60, main);
		Tex("Coinspatch", 0.85f, 1.5f, 180, 70, main);
		Tex("Coinsymbol", 0.86f, 1.5f, 50, 50, main);
		Text("Totalcash", 0.9f, 1.5f);

		Transform settings = menu.Settingsgroup = Group("Settingsgroup");
		Tex("SetBg", 0.2f, -1.5f, 768, 500, settings);
		Tex("Setfooter", 0.2f, -1.5f, 768, 60, settings);
		Tex("Settings1", 0.35f, 1.5f, 380, 80, settings);
		Tex("Webaddress", 0.35f, 1.5f, 380, 50, settings);
		Tex("Moregames1", 0.3f, -1.5f, 90, 90, settings);
		Tex("Help1", 0.45f, -1.5f, 90, 90, settings);
		Tex("Sound", 0.6f, -1.5f, 90, 90, settings);
		Tex("Close", 0.75f, -1, 70, 70, settings);
		Tex("Helpbg", 0.25f, -1.5f, 640, 300, settings, 0);

		// Three levels a page, odd ones low and even ones high.
		Transform levels = menu.Levelsgroup = Group("Levels");
		for (int i = 1; i <= 10; i++)
			Tex("Level" + i, 0.12f + (i - 1) * 0.2824f, i <= 2 ? -0.5433441f : i % 2 == 1 ? -0.35f : -0.5f, 150, 100, levels);

		Transform view = menu.TotallevelsGroup = Group("Levelview");
		Tex("lvlBg", 0, 0, 1280, 720, view, 0);
		Tex("setblkscreen", 0, 0, 1280, 720, view, 0);
		Tex("lvlFooter", 0, -0.2660447f, 1280, 90, view);
		Tex("lvl1target", 0.05f, -1, 400, 150, view, 0);
		Tex("lvlPlay", 0.45f, -0.5485449f, 128, 90, view, 0);
		Tex("lvlBack", 0.02f, 1.300201f, 90, 60, view);
		Tex("Next", 0.93f, -0.2941008f, 70, 70, view);
		Tex("Previous", 0.01f, -0.2941008f, 70, 70, view);
		Tex("Help1lvl", 0.92f, 1.9f, 70, 60, view);
		Tex("SetBglvl", 0.2f, -1.5f, 768, 400, view);
		Tex("Helpbglvl", 0.25f, -1.5f, 640, 300, view);
		Tex("Closelvl", 0.85f, -1.5f, 60, 60, view);
		Tex("Screen", 0, 0, 1280, 720);

		StorePage store = new GameObject("StorePage").AddComponent<StorePage>();
		Transform page = store.StorePageGroup = Group("Storegroup");
		Tex("storeBg", 0, 0, 1280, 720, page, 0);
		Tex("Storeblkscreen", 0, 0, 1280, 720, page, 0);
		Tex("storeFooter", 0, -0.266045f, 1280, 90, page);
		Tex("storeNext", 0.93f, -0.294101f, 70, 70, page);
		Tex("storePrevious", 0.01f, -0.294101f, 70, 70, page);
		Tex("storeBack", 0.02f, 1.300201f, 90, 60, page);
		// Two pages of three; the second starts where storemove's page 2 puts it on screen.
		Transform icons = store.StoreIconGroups = Group("StoreIcons", 0.29302f, -0.8660201f);
		string[] packs = { "storeNOADS", "storeBasicPack", "storeValuePack", "storeMegaPack", "storeSuperPack", "storeSuperSaverPack" };
		for (int i = 0; i < packs.Length; i++)
			Tex(packs[i], (i / 3) * 1.03762f + (i % 3) * 0.25f, 0, 160, 200, icons);

		new GameObject("TestTimer").AddComponent<TestTimer>();
		Cover();
	}

	static void Selection()
	{
		lvlselection picker = new GameObject("levelselection").AddComponent<lvlselection>();
		Transform buttons = picker.Levelsgroup = Group("Levelsgroup");
		Tex("Play", 0.45f, -1, 128, 90, buttons);
		Tex("Back", 0.02f, 1.5f, 90, 60, buttons);
		Tex("Level1", 0.3f, -1, 150, 100, buttons);
		Tex("Level2", 0.55f, -1, 150, 100, buttons);
		Tex("Coins", 0.85f, 0.9f, 60, 60, buttons);
	}

	// The level complete and level failed screens: the panel, its labels and buttons, all off screen until they slide in.
	static void Results(bool complete)
	{
		Transform group = Group("Guigroup");
		if (complete) group.gameObject.AddComponent<Levelcomplete>().Guigroup = group;
		else group.gameObject.AddComponent<Levelfail>().Guigroup = group;
		Tex("Bg", 0.2f, -1.5f, 768, 480, group);
		Tex("Footer", 0, -1, 1280, 90, group);
		// Levelfail slides in neither the title nor the reward, so on its screen they stand in view.
		Tex("Completetitle", 0.35f, complete ? 1.5f : 0.63f, 384, 80, group);
		Tex("Completetext", 0.3f, 1.5f, 512, 60, group);
		Tex("Results", 0.35f, 1.5f, 384, 50, group);
		Tex("Coinscollected", 0.25f, 1.5f, 200, 40, group);
		Tex("Totalscore", 0.25f, 1.5f, 200, 40, group);
		Tex("Next", 0.8f, -1, 120, 80, group);
		Tex("Replay", 0.6f, -1, 120, 80, group);
		Tex("Moregames", 0.05f, -1, 120, 80, group);
		Text("Reward", 0.6f, complete ? 1.5f : 0.54f);
		foreach (string label in new[] { "Coinsamount", "Totalamount" }) Text(label, 0.6f, 1.5f);
		Text("Collectedcoins", 0.4f, 1.5f);
		if (!complete) return;
		Tex("Animals", 0.25f, 1.5f, 200, 40, group);
		Tex("Fbshare", 0.4f, -1, 120, 60, group);
		Tex("Achievements", 0.02f, 1.5f, 90, 60, group);
		Tex("Leaderboard", 0.1f, 1.5f, 90, 60, group);
		Tex("Coins", 0.9f, 1.5f, 60, 60, group);
		Text("Animalskilled", 0.4f, 1.5f);
	}

	// Placed at Playerpos, the lion faces +x with the follow camera behind it; Liontrigger reaches ahead.
	static GameObject Lion()
	{
		GameObject lion = new GameObject("Lion1");
		lion.tag = "Player";
		lion.AddComponent<Collider>();
		lion.AddComponent<move>();
		Collider reach = Obj("Liontrigger", 2, 0, 0, lion.transform).AddComponent<Collider>();
		reach.radius = 2;
		reach.isTrigger = true;
		reach.gameObject.AddComponent<Nameoftheanimal>();
		Obj("Capsule", 0, 1, 0, lion.transform);
		GameObject cam = Obj("Main Camera", 7, 1, 0, lion.transform);
		cam.AddComponent<Camera>();
		newsmoothfollow follow = cam.AddComponent<newsmoothfollow>();
		follow.Player1 = lion.transform;
		follow.countDownSeconds = 120;
		// Where the camera sits, and where it draws in while its sensor above meets Terrain.
		Obj("Cameraposition1", -7, 1, 0, lion.transform);
		Obj("Cameraposition2", -5, 4, 0, lion.transform);
		Collider sensor = Obj("Camtrigger", -7, 5, 0, lion.transform).AddComponent<Collider>();
		sensor.radius = 1;
		sensor.isTrigger = true;
		sensor.gameObject.AddComponent<camtrigger>().maincamera = cam.camera;
		return lion;
	}

	static readonly string[] kinds = { "Zebra", "Bear", "Elephant", "Stag", "Rhino", "Boar", "Wolf" };

	static GameObject Animal(string name, float x, leveltarget target)
	{
		GameObject animal = Obj(name, x, 0, 0);
		animal.tag = "animal";
		animal.AddComponent<Collider>().radius = 1;
		string kind = System.Array.Find(kinds, k => name.StartsWith(k)).ToLower();
		var field = typeof(leveltarget).GetField(kind + "target");
		field.SetValue(target, (int)field.GetValue(target) + 1);
		target.Animalstokill++;
		return animal;
	}

	static GameObject Light(GameObject animal)
	{
		return Obj("light", 0, 3, 0, animal.transform);
	}

	// Along the lion's way: coins, a standing animal, a moving one and one that attacks from its zone; each is a target.
	static void Level(int n)
	{
		Obj("Playerpos", 0, 0, 0).transform.rotation = Quaternion.Euler(0, 180, 0);
		leveltarget target = new GameObject("leveltarget").AddComponent<leveltarget>();
		target.Levelreward = 500 * n;
		foreach (float x in new[] { 10f, 32f, 57f, 62f })
		{
			GameObject coin = Obj("Coin", x, 0, 0);
			coin.tag = "coin";
			Collider c = coin.AddComponent<Collider>();
			c.isTrigger = true;
			target.cointstarget++;
		}
		GameObject standing = Animal(kinds[(n - 1) % 7] + "1", 20, target);
		standing.AddComponent<status>().light = Light(standing);
		GameObject moving = Animal(kinds[n % 7] + "2", 45, target);
		moving.AddComponent<FreeAI>();
		moving.AddComponent<DistanceActive>();
		moving.AddComponent<AICount>();
		moving.AddComponent<newstatus>().light = Light(moving);
		GameObject attacker = Animal(kinds[(n + 1) % 7] + "3", 70, target);
		standingai ai = attacker.AddComponent<standingai>();
		ai.anim = attacker.AddComponent<Animation>();
		ai.light = Light(attacker);
		Collider zone = Obj("Attackzone", 70, 0, 0).AddComponent<Collider>();
		zone.radius = 10;
		zone.isTrigger = true;
		zone.gameObject.AddComponent<attackplayer>();

		Tex("Control", 0.02f, 0.02f, 150, 150);
		Tex("Notrun", 0.6f, 0.05f, 100, 100);
		Tex("Run", 0.7f, 0.05f, 100, 100);
		Tex("Notrun1", 0.78f, 0.05f, 100, 100);
		Tex("Attack", 0.88f, 0.1f, 120, 120);
		Tex("Pausesymbol", 0.02f, 0.88f, 70, 70);
		Tex("Pausebg", 0.3f, -1.5f, 512, 420);
		foreach (string button in new[] { "Moregames", "Reset", "Mute", "Home" }) Tex(button, 0.45f, -1.5f, 120, 60);
		Tex("Close", 0.6f, -1.5f, 60, 60);
		Tex("complete", 0.3f, 1.5f, 512, 100);
		Tex("Continue", 0.42f, -1, 200, 80);
		for (int i = 1; i <= 3; i++) Tex("Star" + i, 0.25f + 0.1f * i, 1.5f, 80, 80);
		Tex("Screen", 0, 0, 1280, 720);
		Cover();
		Tex("Boost", 0.9f, 0.7f, 80, 80).gameObject.AddComponent<_boost>();

		// A hill of Terrain above the way, which only the camera's sensor meets.
		GameObject ground = Obj("Terrain", 40, 9, 0);
		ground.AddComponent<Collider>().radius = 5;
		Terrain terrain = ground.AddComponent<Terrain>();
		terrain.terrainData = new TerrainData();
		changetexture textures = ground.AddComponent<changetexture>();
		textures.terrain = terrain;
		textures.terraindata = terrain.terrainData;
		textures.TerrainTextures = new Texture2D[3];
		for (int i = 0; i < 3; i++) textures.TerrainTextures[i] = new Texture2D { name = "terrain" + i };
		textures.Grasstex = new Texture2D[4];
		for (int i = 0; i < 4; i++) textures.Grasstex[i] = new Texture2D { name = "grass" + i };

		GameObject map = Obj("Map Camera", 0, 60, 0);
		map.AddComponent<Camera>();
		map.AddComponent<mapcamera>();
		Obj("mapcamera", 80, 60, 0);

		cameramovement fly = Obj("Flyover", 0, 20, 30).AddComponent<cameramovement>();
		fly.waypoints = new[] { Obj("Flypoint1", 10, 20, 30).transform, Obj("Flypoint2", 10, 20, 40).transform, Obj("Flypoint3", 0, 20, 40).transform };
		wpobstacle obstacle = Obj("Obstacle", 30, 0, 20).AddComponent<wpobstacle>();
		obstacle.waypoints = new[] { Obj("Obstaclepoint1", 30, 0, 10).transform, Obj("Obstaclepoint2", 30, 0, 20).transform };
		obstacle.loop = true;

		if (n == 1) Tutorial();
	}

	// Level 1's help panels, at viewport positions, each with its close button on it where no other panel's is.
	static void Tutorial()
	{
		Lvl1Gui gui = Obj("Lvl1Gui", 0, 0, 0).AddComponent<Lvl1Gui>();
		Transform panels = Obj("lvl1gui", 0, 0, 0, gui.transform).transform;
		gui.lvl1gui = panels.gameObject;
		Panel("walkhelp", "walkhelpclose", 1.5f, 0.5f, 0.2f, 0.15f, panels);
		Panel("runhelp", "runhelpclose", 1.5f, 0.5f, 0.2f, -0.15f, panels);
		Panel("attacbuttonhelp", "attc1close", 0.5f, -1, -0.2f, 0.15f, panels);
		Panel("attac2help", "attc2close", 0.5f, -1, -0.2f, -0.15f, panels);
		Tex("fallowstarstarget", 0.5f, 0.85f, 400, 60, gui.transform, 0);
		gui.walkhelpmainposs = Obj("walkhelpmainposs", 0.5f, 0.5f, 0);
		gui.walkhelpleftposs = Obj("walkhelpleftposs", -1, 0.5f, 0);
		gui.runhelpmainposs = Obj("runhelpmainposs", 0.5f, 0.5f, 0);
		gui.runhelprightposs = Obj("runhelprightposs", 1.5f, 0.5f, 0);
		gui.attc1mainposs = Obj("attc1mainposs", 0.5f, 0.5f, 0);
		gui.attc1downposs = Obj("attc1downposs", 0.5f, -1, 0);
		gui.attc2mainposs = Obj("attc2mainposs", 0.5f, 0.5f, 0);
		gui.attc2downposs = Obj("attc2downposs", 0.5f, -1, 0);
	}

	static void Panel(string name, string close, float x, float y, float closex, float closey, Transform parent)
	{
		Transform panel = Tex(name, x, y, 600, 300, parent).transform;
		Tex(close, closex, closey, 60, 60, panel);
	}
}
