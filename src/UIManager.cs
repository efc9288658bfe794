/*
 * Switches between four UI panels: each click handler hides all of them through ClearScreen and
 * then shows one, and a static reference keeps a single instance.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
	public static UIManager window;

	// zmiana okienka na rejestracje
	public GameObject RegisterWindow;
	public GameObject LoginWindow;
	public GameObject UserDataWindow;
	public GameObject TableOfUsersWindow;

	/// <summary>
	/// The first instance becomes window; a later one removes only this component and leaves its
	/// GameObject in place.
	/// </summary>
	private void Awake() {
		if(window == null) {
			window = this;
		} else if (window != null) {
			Destroy(this);
		}
	}

	public void RegisterWindowOnCLick()
	{
		ClearScreen();
		RegisterWindow.SetActive(true);
	}

	public void LoginWindowOnClick()
	{
		ClearScreen();
		LoginWindow.SetActive(true);
	}

	public void UserDataWindowOnClick()
	{
		ClearScreen();
		UserDataWindow.SetActive(true);
	}

	public void TableOfUsersWindowOnClick()
	{
		ClearScreen();
		TableOfUsersWindow.SetActive(true);
	}

	public void ClearScreen()
	{
		LoginWindow.SetActive(false);
		RegisterWindow.SetActive(false);
		UserDataWindow.SetActive(false);
		TableOfUsersWindow.SetActive(false);
	}
}
