/*
 * Drives the example through Program.Type with typed lines and checks the timer, statistics,
 * scramble, navigation and profile screens by reading the Text of objects found by name. The
 * constructor runs before each test: it destroys the last screen, zeroes the saved best, worst and
 * last solves, then calls NewRun. NewRun clears only Timerscript's static fields and reopens
 * Timer, so PlayerPrefs values outlive it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of ../shared/jobs.md, typed into the example as a user does.
public class JobTests
{
	public JobTests()
	{
		// A fresh install: the last test's screen closes, then what it saved goes.
		GameObject.scene.ToList().ForEach(Object.Destroy);
		PlayerPrefs.SetFloat("Best", 0);
		PlayerPrefs.SetFloat("Worst", 0);
		PlayerPrefs.SetString("Last solves", "");
		NewRun();
	}

	// A new run of the app: the static solves go, PlayerPrefs stay.
	static void NewRun()
	{
		Timerscript.results.Clear();
		Timerscript.index = 0;
		Timerscript.value = 0;
		Program.Open();
	}

	static void Type(params string[] lines)
	{
		foreach (string line in lines)
			Program.Type(line);
	}

	/// <summary>
	/// A solve is two space frames around one frame whose deltaTime is the given seconds.
	/// </summary>
	static void Solve(string seconds) => Type("space", "wait " + seconds, "space");

	static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

	static Timerscript Timer => GameObject.Find("TimerObject").GetComponent<Timerscript>();

	[Fact]
	public void SpaceBarTimesASolve()
	{
		// The display is expected to sum both wait frames: 1.5 + 2.25 = 3.75.
		Type("space", "wait 1.5", "wait 2.25");
		Assert.Equal("3.75", Text("Display"));
		Type("space", "wait 1");
		Assert.Equal(new[] { 3.75f }, Timerscript.results);
		Assert.Equal("3.75", Text("Display"));
		Type("space");
		Assert.Equal("0.00", Text("Display"));
	}

	[Fact]
	public void StatisticsFollowEachSolve()
	{
		// Read before solving; six solves are fewer than twelve, and the test expects this value
		// unchanged.
		float averageof12 = Timer.averageof12value;
		for (int seconds = 1; seconds <= 6; seconds++)
			Solve(seconds.ToString());
		Assert.Equal("1  2  3  4  5  6", Text("LastSolves"));
		Assert.Equal(("1.00", "6.00", "3.50"), (Text("Best"), Text("Worst"), Text("Average")));
		// The last five solves are 2 to 6; their mean is 4, and so is the mean of 3, 4 and 5
		// without best and worst.
		Assert.Equal(4, Timer.averageof5value);
		Assert.Equal(averageof12, Timer.averageof12value);
	}

	[Fact]
	public void ScrambleIsTwentyFaceTurnsAndNewAfterASolve()
	{
		string scramble = Text("Scramble");
		Assert.Matches("^([RLFBUD]['2]? ){20}$", scramble);
		Type("space", "wait 1");
		// The scramble stays the same while timing and changes only after the stopping space.
		Assert.Equal(scramble, Text("Scramble"));
		Type("space");
		Assert.NotEqual(scramble, Text("Scramble"));
	}

	[Fact]
	public void ButtonsStartStopAndResetTheWatch()
	{
		Type("start", "wait 2", "stop", "wait 1");
		Assert.Equal("2.00", Text("Display"));
		Type("start", "wait 1", "reset", "wait 1");
		Assert.Equal("0.00", Text("Display"));
		Assert.Empty(Timerscript.results);
	}

	[Fact]
	public void StatsAreKeptAcrossScreens()
	{
		Solve("3.75");
		Solve("3");
		Type("statistics", "timer");
		Assert.Equal("3.75  3", Text("LastSolves"));
		Assert.Equal("3.75", Text("WorstStat"));
		Solve("2");
		// (3.75 + 3 + 2) / 3 = 2.9167, shown as 2.92.
		Assert.Equal("2.92", Text("Average"));
		NewRun();
		// The static results are gone but the saved list, best and worst carry on, so 3.5 is
		// appended after 3.75, 3 and 2.
		Solve("3.5");
		Assert.Equal(("3.75  3  2  3.5", "2.00", "3.75"), (Text("LastSolves"), Text("Best"), Text("Worst")));
	}

	[Fact]
	public void NavigationButtonsOpenTheirScreens()
	{
		string last = "Timer";
		foreach (string screen in new[] { "Statistics", "Profile", "Settings", "Algorithms", "Timer" })
		{
			Type(screen.ToLower());
			Assert.NotNull(GameObject.Find(screen));
			Assert.Null(GameObject.Find(last));
			last = screen;
		}
	}

	[Fact]
	public void ProfileButtonsShowTheirWindowAlone()
	{
		string[] windows = { "RegisterWindow", "LoginWindow", "UserDataWindow", "TableOfUsersWindow" };
		string[] buttons = { "register", "login", "userdata", "users" };
		Type("profile", "timer", "profile");
		Assert.NotNull(GameObject.Find("UIManager").GetComponent<UIManager>());
		for (int k = 0; k < 4; k++)
		{
			Type(buttons[k]);
			// Find skips inactive objects, so only the clicked window may be found.
			Assert.Equal(new[] { windows[k] }, windows.Where(window => GameObject.Find(window) != null));
		}
	}

	[Fact]
	public void WorstPanelShowsTheWorstSolve()
	{
		Solve("3");
		Solve("1.5");
		Assert.Equal("3", Text("WorstStat"));
	}
}
