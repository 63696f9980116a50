using UnityEngine;

// The end-of-level screen.
public class FinishScreen : MonoBehaviour {
	public GameObject Panel;
	public SoundEffect SoundPlay;

	/// <summary>
	/// Shows the panel, plays the finish sound and unlocks the next level ("UnlockLevel" + the
	/// played "Scene" + 1), which SelectControl reads.
	/// </summary>
	public void Finish()
	{
		Panel.SetActive(true);
		SoundPlay.PlayAudioFinishScreen();
		PlayerPrefs.SetInt("UnlockLevel" + (PlayerPrefs.GetInt("Scene") + 1), 1);
	}
}
