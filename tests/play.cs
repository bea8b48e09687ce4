using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example's menu scene afresh and plays it with typed commands, as a player does.</summary>
public abstract class play : IDisposable
{
	static readonly FieldInfo[] shared = typeof(globalScript).GetFields(BindingFlags.Public | BindingFlags.Static);
	static readonly object[] atLaunch = shared.Select(f => f.GetValue(null)).ToArray();
	readonly StringWriter output = new StringWriter();

	protected play()
	{
		Console.SetOut(output);
		start(null);
	}

	/// <summary>A new run of the game: statics as at launch, progress from the file, the menu loaded.</summary>
	protected void start(string progressFile)
	{
		for (int i = 0; i < shared.Length; i++)
			shared[i].SetValue(null, atLaunch[i]);
		PlayerPrefs.Open(progressFile);
		type("release", "ad finished");
		scenes.register();
		Frame.LoadScene("menu");
	}

	public void Dispose()
	{
		Assert.DoesNotContain("Exception", said);
	}

	protected string said => output.ToString();

	protected string[] lines => said.Split(Environment.NewLine);

	protected void type(params string[] commands)
	{
		foreach (var command in commands)
			global::commands.run(command);
	}

	protected void startGame()
	{
		type("frames 1", "click Scripts loadGame", "frames 2");
	}

	/// <summary>Takes the two linebackers off the field, so a down is not ended by a tackle.</summary>
	protected static void clearField()
	{
		find("lb").SetActive(false);
		find("lb2").SetActive(false);
	}

	protected static GameObject find(string name) => GameObject.Find(name);

	protected static string text(string name) => find(name).GetComponent<Text>().text;

	protected static Vector3 at(string name) => find(name).transform.position;

	/// <summary>Drops a prefab where a contact happens, as the game spawns it.</summary>
	protected static void place(string prefab, float x, float y)
	{
		var made = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefab, typeof(GameObject)));
		made.transform.position = new Vector3(x, y, 0);
	}
}
