using UnityEngine;
using UnityEngine.SceneManagement;

public class ToStatistics : MonoBehaviour
{
	/// <summary>
	/// Loads the scene named "Statistics", which must be in the build settings.
	/// </summary>
	public void ChangeScene()
	{
		//Here we load the next scene
		SceneManager.LoadScene("Statistics");
	}
}
