// The engine's part: the two scenes and the prefabs, built in code as the scene files lay them out.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class scenes
{
	public static void register()
	{
		// Each scene is kept as a build method and only runs when Frame.LoadScene loads it, after
		// the previous scene's objects are cleared.
		Frame.AddScene("menu", menu);
		Frame.AddScene("game", game);
		// Prefabs are built once here, outside any scene: Resources.Add takes each out of the
		// object list, and clones made by Instantiate start at the prefab's y, which is 0 for
		// stars and music and 6 for pickups.
		prefab("stars", 0).AddComponent<starsScript>();
		pickup<pickupStar>("pickupStar");
		pickup<pickupSpin>("pickupSpin");
		pickup<pickupBeastMode>("pickupBeastMode");
		pickup<pickupStiffArm>("pickupStiffArm");
		var music = prefab("music", 0);
		music.AddComponent<musicScript>();
		music.AddComponent<AudioSource>();
	}

	static void menu()
	{
		obj("Scripts").AddComponent<menuMain>();
		obj("buttonLeaderboard");
		text("textStars");
		panels();
		wire();
	}

	static void game()
	{
		// The camera sits at x 0, y 0, so the stub maps the screen centre (270, 480) to the world
		// origin; the menu scene has no camera, so Camera fields there get null.
		obj("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		var scripts = obj("Scripts");
		scripts.AddComponent<gameScript>();
		scripts.AddComponent<globalScript>();
		scripts.AddComponent<AudioSource>();
		var runner = body("player", 0, -3);
		runner.AddComponent<player>();
		// Setting the runner's spinning bool enters the spinMove state, the only controller entry
		// in either scene.
		runner.GetComponent<Animator>().controller["spinning"] = "spinMove";
		// The particles are the runner's child, so they hide with it, and linked prefers this
		// object for a beastModeParticles field on the runner's scripts.
		obj("beastModeParticles", 0, -3, runner);
		string[] linebackers = { "lb", "lb2", "lb3", "lb4", "lb5" };
		for (int i = 0; i < linebackers.Length; i++)
		{
			// Linebacker i stands at x i − 2 and y 8 + 4i, from lb at (−2, 8) to lb5 at (2, 24),
			// and startYposition keeps that y.
			body(linebackers[i], i - 2, 8 + 4 * i).AddComponent<linebacker>().startYposition = 8 + 4 * i;
		}
		var teammate = body("blocker", -5, -1);
		teammate.AddComponent<blocker>();
		obj("beastModeParticles", -5, -1, teammate);
		foreach (var name in new[] { "field", "line", "markerTop", "endzone" })
			obj(name, 0, 5);
		obj("markerBottom", 0, -5);
		obj("fingerIcon", 270, 200);
		foreach (var name in new[] { "textDown", "textSpins", "textStars", "textYards", "textYardsToGo" })
			text(name);
		obj("buttonLeaderboard");
		obj("buttonSpins");
		var stiffArm = obj("buttonStiffArm");
		stiffArm.AddComponent<buttonStiffArm>();
		obj("barStiffArm", 0, 0, stiffArm);
		obj("barBeastMode", 0, 0, obj("barBeastModeContainer"));
		var tackled = obj("menuTackled");
		foreach (var name in new[] { "menuTackled_down", "menuTackled_yards", "menuTackled_yardsToGo" })
			text(name, tackled);
		text("menuTD_yardsToTD", obj("menuTD"));
		panels();
		// Wiring comes last so every object of the scene already exists to be found by name.
		wire();
	}

	/// <summary>The options and upgrades panels that both scenes hold.</summary>
	static void panels()
	{
		var options = obj("menuOptions");
		options.AddComponent<menuOptions>();
		var fx = obj("soundFxIcon", 0, 0, options);
		fx.AddComponent<Image>();
		fx.AddComponent<soundFxIcon>();
		var music = obj("soundMusicIcon", 0, 0, options);
		music.AddComponent<Image>();
		music.AddComponent<soundMusicIcon>();
		var upgrades = obj("menuUpgrades");
		upgrades.AddComponent<menuUpgrades>();
		// One child is made per public instance field declared on menuUpgrades, named like the
		// field; Text fields also get a Text component so wire can link it.
		foreach (var field in typeof(menuUpgrades).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			var part = obj(field.Name, 0, 0, upgrades);
			if (field.FieldType == typeof(Text))
				part.AddComponent<Text>();
		}
	}

	/// <summary>Each script's empty public field gets the scene object of its name (in any case), its own child first, as the scene file links them.</summary>
	static void wire()
	{
		// Only fields that are still null are filled, and only for scripts on objects in the
		// scene, so prefab scripts taken out by Resources.Add are not wired here.
		foreach (var script in Frame.objects.SelectMany(o => o.components).OfType<MonoBehaviour>())
			foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				if (field.GetValue(script) == null)
					field.SetValue(script, linked(field, script.gameObject));
	}

	static object linked(FieldInfo field, GameObject owner)
	{
		// Clips and sprites get a placeholder named after the field, so a clip field soundTackle
		// played at volume 1 prints as "sound soundTackle 1".
		if (field.FieldType == typeof(AudioClip))
			return new AudioClip { name = field.Name };
		if (field.FieldType == typeof(Sprite))
			return new Sprite { name = field.Name };
		if (field.FieldType == typeof(Camera))
			return Camera.main;
		var named = Frame.objects.Where(o => string.Equals(o.name, field.Name, StringComparison.OrdinalIgnoreCase));
		// A child of the owner wins over any other match, so for a field named beastModeParticles,
		// a script on the blocker gets the blocker's child and one on the runner gets the
		// runner's.
		var found = named.FirstOrDefault(o => o.transform.parent == owner.transform) ?? named.FirstOrDefault();
		// A Text field takes the matching object's Text component, or null when no object matches;
		// other fields take the GameObject itself.
		return field.FieldType == typeof(Text) ? found?.GetComponent<Text>() : found;
	}

	static GameObject prefab(string path, float y)
	{
		// Made in the scene list like any other object, then taken out by Resources.Add.
		var made = obj(path, 0, y);
		Resources.Add(path, made);
		return made;
	}

	static void pickup<T>(string path) where T : Component, new()
	{
		var made = prefab(path, 6);
		made.AddComponent<T>();
		// The BoxCollider lets the contact test in Frame.Run send OnCollisionEnter when a clone
		// touches a body.
		made.AddComponent<BoxCollider>();
	}

	/// <summary>A player on the field: animated and solid.</summary>
	static GameObject body(string name, float x, float y)
	{
		var made = obj(name, x, y);
		made.AddComponent<Animator>();
		made.AddComponent<BoxCollider>();
		return made;
	}

	static GameObject obj(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		var made = new GameObject(name);
		made.transform.position = new Vector3(x, y, 0);
		// A null parent leaves a root object, which is active whenever its own flag is.
		made.transform.parent = parent?.transform;
		return made;
	}

	static void text(string name, GameObject parent = null)
	{
		obj(name, 0, 0, parent).AddComponent<Text>();
	}
}
