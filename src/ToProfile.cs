using UnityEngine;
using UnityEngine.SceneManagement;

public class ToProfile : MonoBehaviour
{
	/// <summary>
	/// Loads the scene named "Profile", which must be in the build settings.
	/// </summary>
	public void ChangeScene()
	{
		//Here we load the next scene
		SceneManager.LoadScene("Profile");
	}
}
