/*
 * Each frame, finds the object named TimerObject and shows its Timerscript's worst time,
 * unformatted.
 */
using UnityEngine;
using UnityEngine.UI;

public class WorstSolveUpdater : MonoBehaviour
{
	public Text stat;
	
	void Update()
	{
		GameObject timerObject = GameObject.Find("TimerObject");
		Timerscript timer = timerObject.GetComponent<Timerscript>();
		
		stat.text = timer.worst.ToString();
	}
}
