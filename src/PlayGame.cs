using UnityEngine;

/// <summary>
/// Beside SelectControl on the level map: receives its "PlayGame1".."PlayGame10" messages, stores
/// the chosen level and opens the loading screen.
/// </summary>
public class PlayGame : MonoBehaviour {

	void Awake () {
		// First run: level 1 is open and the map scrolls to it.
		if(PlayerPrefs.GetInt("UnlockLevel1") == 0)
		{
			PlayerPrefs.SetInt("UnlockLevel1", 1);
			PlayerPrefs.SetInt("IsPlayGameNext", 1);
		}
	}

	void PlayGame1 () { Play(1); }
	void PlayGame2 () { Play(2); }
	void PlayGame3 () { Play(3); }
	void PlayGame4 () { Play(4); }
	void PlayGame5 () { Play(5); }
	void PlayGame6 () { Play(6); }
	void PlayGame7 () { Play(7); }
	void PlayGame8 () { Play(8); }
	void PlayGame9 () { Play(9); }
	void PlayGame10 () { Play(10); }

	// "Scene" tells LoadingScript which level to load; "IsPlayGameNext" is where the map scrolls next time.
	void Play(int level)
	{
		PlayerPrefs.SetInt("Scene", level);
		PlayerPrefs.SetInt("IsPlayGameNext", level);
		Application.LoadLevel("HomeLoading");
	}
}
