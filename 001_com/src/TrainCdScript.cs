/*
 * Shows a training slot's countdown and switches its button between start and finish. Setting
 * Response starts the count when Cd_time is positive, and Update steps it down once every duration
 * seconds.
 */
using UnityEngine;

using com.think.messages;

public class TrainCdScript : MonoBehaviour {
	public UILabel labelCdTime;
	public UILabel labelButton;
	
	private bool isTime;
	private float last;
	public float duration = 1f;
	
	private PlayerTrainResponse response;
	public PlayerTrainResponse Response{
		get{
			return response;
		}
		set{
			response = value;
			Init();
		}
	}
	
	// Use this for initialization
	void Awake () {
		hideNotify();
	}
	
	// Update is called once per frame
	void Update () {
		if(isTime){
			// With duration 1, the label drops one second per real second, timed from the previous
			// step rather than per frame.
			if(Time.time > last + duration ){
				last = Time.time;
				
				// The countdown writes into the response object itself and returns to the
				// start state once it reaches 0.
				response.Cd_time -- ;
				if(response.Cd_time <= 0){
					hideNotify();
				}else{
					refreshCdTime();
				}
			}
		}
	}

	private void Init(){
		if(response != null && response.Cd_time > 0){
			showNotify();
			refreshCdTime();
		}else{
			hideNotify();
		}
	}
	private void showNotify(){
		isTime = true;
		Utils.SetActive(this.labelCdTime.gameObject, true);
		labelButton.text = "立即完成";
	}
	private void hideNotify(){
		isTime = false;
		Utils.SetActive(this.labelCdTime.gameObject, false);
		labelButton.text = "开始训练";
	}
	private void refreshCdTime(){
		this.labelCdTime.text = Utils.GetDurationTimeString(response.Cd_time);
	}
	
	/// <summary>
	/// While counting, the button sends code 3 to finish; otherwise it sends code 2 to start. Both
	/// use the site and general id from the response.
	/// </summary>
	private void OnButtonEvent(){
		if(isTime){
			DoneTrain();
		}else{
			StartTrain();
		}
	}
	private void DoneTrain(){
		RequestFactory.GetPlayerTrainRequest(3, response.Site, response.General_id);
	}
	private void StartTrain(){
		RequestFactory.GetPlayerTrainRequest(2, response.Site, response.General_id);
	}
	
	
}
