/*
 * Runs a stopwatch for timing solves, started and stopped with the space key or the action
 * methods, and records each stopped time in a static list shared by every instance. On each stop
 * it makes a new random move sequence and updates the session average, best, worst and the
 * averages of the last 5, 12 and 100 solves. It also adds the time to a text history. Start
 * reloads these figures from PlayerPrefs and OnDestroy writes them back, so they carry over
 * between scene loads and runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using System.Linq;

public class Timerscript : MonoBehaviour
{
	public Text display;
	public Text scrambletext;
	/// <summary>
	/// Static, so the solves and their count outlive this component when a scene is reloaded; index
	/// is both the count and the slot for the next insert.
	/// </summary>
	public static List<float> results = new List<float>();
	public static int index = 0;

	public Text averagetime;
	public Text besttime;
	public Text worsttime;
	
	/* Zmienne do statystyk */
	public float best, worst;

	/* Zmienna timera */
	public static float value;

	public Text lastsolves;
	public float total;

	private bool status;
	public int i;
	public float average;

	public float averageof5value, averageof12value, averageof100value;
    public float valueof5elements, valueof12elements, valueof100elements;

	void Start()
	{
		status = false;
		CreateScramble();

		average = PlayerPrefs.GetFloat("Average", 0);

		best=PlayerPrefs.GetFloat("Best", 0);
		worst=PlayerPrefs.GetFloat("Worst", 0);

		// The session average goes on from the solves kept in the static results.
		i=index;
		total=results.Sum();

		averageof5value=PlayerPrefs.GetFloat("Averageof5", averageof5value);
		averageof12value=PlayerPrefs.GetFloat("Averageof12", averageof12value);
		averageof100value=PlayerPrefs.GetFloat("Averageof100", averageof100value);

		lastsolves.text=PlayerPrefs.GetString("Last solves", lastsolves.text);
	}

	void Update()
	{
		// Each space release flips between running and stopped; the two later blocks read the new
		// state to tell a stop from a start.
		if (Input.GetKeyUp(KeyCode.Space))
		{
			status = !status;
		}

		if (status)
		{
			value += Time.deltaTime;
		}

		if (Input.GetKeyUp(KeyCode.Space) && !status)
		{
			CreateScramble();
			avgsession();
			// Stored rounded to two decimals, while avgsession above has already added the
			// unrounded value.
			results.Insert(index, (float)Math.Round(value, 2));
            
			index++;
            
			// Trim drops the leading spaces when the history starts empty.
			lastsolves.text = (lastsolves.text + "  " + results[index-1]).Trim();

			/* obliczanie najlepszego, najgorszego, średniej czasu na podstawie wyników z listy i zapisanych w PlayerPrefs */
			best = best > 0 ? Math.Min(best, results.Min()) : results.Min();
			besttime.text = best.ToString("0.00");

			worst = Math.Max(worst, results.Max());
			worsttime.text = worst.ToString("0.00");
			
			averageof5Function();
			averageof12Function();
			averageof100Function();
		}

		if (Input.GetKeyUp(KeyCode.Space) && status)
		{
			// A start zeroes the clock after this frame's deltaTime was added above, so each solve
			// counts from 0.
			value = 0;
		}

		display.text = value.ToString("0.00");
	}

	void OnDestroy()
	{
		Debug.Log("Destroyed");

		PlayerPrefs.SetFloat("Average", average);

		PlayerPrefs.SetFloat("Best", best);
		PlayerPrefs.SetFloat("Worst", worst);

		PlayerPrefs.SetFloat("Averageof5", averageof5value);
		PlayerPrefs.SetFloat("Averageof12", averageof12value);
		PlayerPrefs.SetFloat("Averageof100", averageof100value);

		PlayerPrefs.SetInt("Number of Solves", index);

		PlayerPrefs.SetString("Last solves", lastsolves.text);
	}

	public void avgsession()
	{
		total += value;
		i++;
		average = total/i;

		averagetime.text = average.ToString("0.00");
}

public void averageof5Function() {
	if(i >= 5) {
		for(int x=0; x<5; x++) {
			// Walks back from the newest solve; with index 7 this sums results[6] down to
			// results[2]. The i check keeps the index from going below 0, since i and index rise
			// together.
			valueof5elements+=results[index-1-x];
		}

		averageof5value=valueof5elements/5;
		valueof5elements=0;
	}
}

public void averageof12Function() {
	if(i >= 12) {
		for(int x=0; x<12; x++) {
			valueof12elements+=results[index-1-x];
		}

		averageof12value=valueof12elements/12;
		valueof12elements=0;
	}
}

public void averageof100Function() {
	if(i >= 100) {
		for(int x=0; x<100; x++) {
			valueof100elements+=results[index-1-x];
		}

		averageof100value=valueof100elements/100;
		valueof100elements=0;
	}
}

#region Assignable actions

	// Start stopwatch.
	public void actionstart()
	{
		status = true;
	}

	// Stop stopwatch.
	public void actionstop()
	{
		status = false;
	}

	// Reset stopwatch to 0.
	public void actionreset()
	{
		status = false;
		value = 0;
	}

#endregion

	public void CreateScramble(int scramblelength = 19)
	{
		string scramblestring = "";
		string[] moves = { "R ", "R' ", "R2 ", "L ", "L' ", "L2 ", "F ", "F' ", "F2 ", "B ", "B' ", "B2 ", "U ", "U' ", "U2 ", "D ", "D' ", "D2 " };
		// The loop runs scramblelength + 1 times, so the default 19 gives 20 moves, each picked on
		// its own.
		for (int i=0; i <= scramblelength; i++)
		{
			int rand = UnityEngine.Random.Range(0, moves.Length);
			scramblestring+=moves[rand];
		}
		scrambletext.text = scramblestring;
	}
}
