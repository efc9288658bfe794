// The start: does the editor's part for the scripts of src/. It builds each screen's objects,
// runs one frame per typed line and prints the screen after it.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// Clicking it calls onClick, as a button's On Click list does in the editor.
public class Button : MonoBehaviour
{
	public Action onClick;
}

public static class Program
{
	public static void Main()
	{
		Open();
		string line;
		while ((line = Console.ReadLine()) != null)
			Type(line);
	}

	// Puts the five screens in the build settings, opens "Timer" and runs its first frame.
	public static void Open()
	{
		SceneManager.scenes["Timer"] = Timer;
		SceneManager.scenes["Profile"] = Profile;
		foreach (string name in new[] { "Statistics", "Settings", "Algorithms" })
			SceneManager.scenes[name] = () => Navigation(name);
		SceneManager.LoadScene("Timer");
		Frame(0);
	}

	// One line is one frame: space, wait S, or the name of a button on the screen.
	public static void Type(string line)
	{
		line = line.Trim();
		string[] words = line.Split(' ');
		float seconds = 0;
		var button = GameObject.Find(line)?.GetComponent<Button>();
		if (line == "space")
			Frame(0, KeyCode.Space);
		else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			Frame(seconds);
		else if (button == null)
			Console.WriteLine("No command or button '" + line + "' on this screen.");
		else
		{
			// As in the engine, a click on a destroyed script does nothing.
			if (!(button.onClick.Target is UnityEngine.Object target) || target != null)
				button.onClick();
			Frame(0);
		}
	}

	static void Frame(float seconds, params KeyCode[] released)
	{
		MonoBehaviour.RunFrame(seconds, released);
		foreach (var gameObject in GameObject.scene)
		{
			var text = gameObject.GetComponent<Text>();
			if (gameObject.activeSelf)
				Console.WriteLine(text == null ? gameObject.name : gameObject.name + ": " + text.text);
		}
		Console.WriteLine();
	}

	static void Button(string name, Action onClick) => new GameObject(name).AddComponent<Button>().onClick = onClick;

	static Text Text(string name) => new GameObject(name).AddComponent<Text>();

	// Every screen: an object named after it, holding the scripts of the five navigation buttons.
	static void Navigation(string screen)
	{
		var scripts = new GameObject(screen);
		Button("timer", scripts.AddComponent<ToTimer>().ChangeScene);
		Button("statistics", scripts.AddComponent<ToStatistics>().ChangeScene);
		Button("profile", scripts.AddComponent<ToProfile>().ChangeScene);
		Button("settings", scripts.AddComponent<ToSettings>().ChangeScene);
		Button("algorithms", scripts.AddComponent<ToAlgorithms>().ChangeScene);
	}

	static void Timer()
	{
		Navigation("Timer");
		var timer = new GameObject("TimerObject").AddComponent<Timerscript>();
		timer.display = Text("Display");
		timer.scrambletext = Text("Scramble");
		timer.lastsolves = Text("LastSolves");
		timer.averagetime = Text("Average");
		timer.besttime = Text("Best");
		timer.worsttime = Text("Worst");
		var worst = Text("WorstStat");
		worst.gameObject.AddComponent<WorstSolveUpdater>().stat = worst;
		Button("start", timer.actionstart);
		Button("stop", timer.actionstop);
		Button("reset", timer.actionreset);
	}

	static GameObject Window(string name)
	{
		var window = new GameObject(name);
		window.SetActive(false);
		return window;
	}

	static void Profile()
	{
		Navigation("Profile");
		var manager = new GameObject("UIManager").AddComponent<UIManager>();
		manager.RegisterWindow = Window("RegisterWindow");
		manager.LoginWindow = Window("LoginWindow");
		manager.UserDataWindow = Window("UserDataWindow");
		manager.TableOfUsersWindow = Window("TableOfUsersWindow");
		Button("register", manager.RegisterWindowOnCLick);
		Button("login", manager.LoginWindowOnClick);
		Button("userdata", manager.UserDataWindowOnClick);
		Button("users", manager.TableOfUsersWindowOnClick);
	}
}
