using UnityEngine;
using UnityEngine.SceneManagement;

public class ToAlgorithms : MonoBehaviour
{
	/// <summary>
	/// Loads the scene named "Algorithms", which must be in the build settings.
	/// </summary>
	public void ChangeScene()
	{
		//Here we load the next scene
		SceneManager.LoadScene("Algorithms");
	}
}
