/*
 * Runs the version check screen. Awake fits the orthographic camera to the screen's aspect ratio.
 * Start resets the progress bar and registers this object as the version controller's notifier.
 * Progress callbacks update the label and the slider. Finishing, or an Escape or Home key, loads
 * the "Game" scene once.
 */
using UnityEngine;

public class SyncViewer : MonoBehaviour, VersionController.UINotify
{
	public VersionController versionController;
	public Camera mCamera;
	public UILabel labelProgress;
	public UISlider slider;

	private bool isLoaded = false;

	void Awake()
	{
		// For these three SDK type values the screen is forced to 1280x800 full screen before it
		// is measured.
		if (GameInfo.instance.SdkType == 1037 || GameInfo.instance.SdkType == 1004 || GameInfo.instance.SdkType == 1027)
		{
			Screen.SetResolution(1280, 800, true);
		}		
		// The orthographic size is the smaller of 1.6 / (w/h) and 0.625 / (h/w). For 1280x800 both
		// are 1, giving 1. For 1920x1080 they are 0.9 and about 1.11, giving 0.9.
		int width = Screen.width;
		int height = Screen.height;
		float asp = (float)width / (float)height;
		float expAsp = 1.6f;
        float asp2 = (float)height / (float)width;
        float expAsp2 = 0.625f;
        float q2 = expAsp2 / asp2;
        float q1 = expAsp / asp;
        float p2 =  q2 > q1 ? q1 : q2;
		if (this.mCamera)
		{
            this.mCamera.orthographicSize = p2;
		}
	}

	void Start()
	{
		this.slider.sliderValue = 0;
		this.versionController.Notify = this;
		this.versionController.startCheckVersion();
	}

	void OnGUI()
	{
		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Home))
		{
			// Setting Cancel tells the controller to stop, and the finish path then runs directly.
			this.versionController.Cancel = true;
			this.onVersionUpdateFinished();
		}
	}

	public void onVersionUpdate(string message, float percent)
	{
		if (!string.IsNullOrEmpty(message))
		{
			this.labelProgress.text = message;
		}
		this.slider.sliderValue = percent;
	}

	public void onVersionUpdateFinished()
	{
		// The flag keeps a second call from loading the scene again. Clearing Notify first stops
		// later progress callbacks from reaching this object.
		if (!this.isLoaded)
		{
			this.isLoaded = true;
			versionController.Notify = null;
			Application.LoadLevel("Game");
		}
	}

}
