using UnityEngine;
using UnityEngine.SceneManagement;

public class ToTimer : MonoBehaviour
{
	/// <summary>
	/// Loads the scene named "Timer", which must be in the build settings.
	/// </summary>
	public void ChangeScene()
	{
		//Here we load the next scene
		SceneManager.LoadScene("Timer");
	}
}
