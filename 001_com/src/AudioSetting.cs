using UnityEngine;

public class AudioSetting : MonoBehaviour {
	
	private UICheckbox ubc;

	void Start ()
	{
		ubc = GetComponent<UICheckbox>();
		ubc.Set(GameCache.playAduio,false);
	}

	/// <summary>
	/// Each activation that differs from the stored audio flag flips it, then re-syncs the checkbox without
	/// firing events again.
	/// </summary>
	void OnActivate (bool isChecked)
	{
		if (isChecked != GameCache.playAduio) 
		{
			GameCache.playAduio = !GameCache.playAduio;
			ubc.Set(GameCache.playAduio,false);
			// The flag is saved as 1 or 0 so it persists across sessions.
			PlayerPrefs.SetInt(GameCache.AUDIO_SETTING, GameCache.playAduio ? 1 : 0);
			
			if(GameCache.playAduio)
				SceneManager.Instance.replayAudio();
			else
				SceneManager.Instance.stopAudio();
		}
	}
}
