using UnityEngine;
using UnityEngine.SceneManagement;

public class ToSettings : MonoBehaviour
{
	/// <summary>
	/// Loads the scene named "Settings", which must be in the build settings.
	/// </summary>
	public void ChangeScene()
	{
		//Here we load the next scene
		SceneManager.LoadScene("Settings");
	}
}
