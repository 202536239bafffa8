/*
 * Presents one fight result. The Response setter accepts only its first value and builds either
 * the victory or the failure panel, moves the request button to the matching anchor and, 0.8
 * seconds later, shows both sides' losses. From a won fight, _OnBack moves on to a question or
 * plunder-garrison prefab when the response carries one; otherwise it returns through the parent
 * operation script. OnPlayBack and OnFightFail route to the replay or to other scenes, and all of
 * these need MPatrnt to be set first.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;

public class FightResultItem : MonoBehaviour {
	public LabelStopwatch labelLostAttacker;
	public LabelStopwatch labelLostDefender;
	public FightResultOperationScript MPatrnt{
		get;
		set;
	}

	public FightVictoryInfoScript fightVictory;
	public FightFailureInfoScript fightFailure;

	public FunctionNotify notifyButtonGameBack;
	
	public Transform []tFightRequestButton;

	PlayerFightResponse response;
	/// <summary>
	/// Guards the setter so later assignments are ignored and Init runs only once.
	/// </summary>
	bool inst = false;
	public PlayerFightResponse Response{
		get{
			return response;
		}
		set{
			if(!inst){
				inst = true;
				response = value;
				Init();
			}
		}
	}

	public GameObject objButton;

	public void Init(){
		if (response.IsSucc) {
			fightVictory.Response = response;
			Utils.SetActive(fightVictory.gameObject, true);
			if(!response.__isset.questionResponse){
				notifyButtonGameBack.SetState((byte)3);
			}
			// 这行灵活判断，有奖励就在右边显示， 没有就在中间发光显示
			if (tFightRequestButton[0] != null)
				tFightRequestButton [0].parent = tFightRequestButton[1];
		} else {
			// On failure the button appears at once. On victory it appears only when
			// FightVictoryInfoScript finishes its stars and calls ActviteButton.
			fightFailure.Response = response;
			Utils.SetActive(fightFailure.gameObject, true);
			if (tFightRequestButton[0] != null)
				tFightRequestButton [0].parent = tFightRequestButton[2];
			// 失败拿不到奖励，自动激活
			ActviteButton();
		}
		if (tFightRequestButton[0] != null){
			tFightRequestButton [0].localPosition = Vector3.zero;
			Utils.SetActive(tFightRequestButton[0].gameObject, true);
		}

		// The counters start at zero, and setNumber writes the real losses 0.8 seconds later
		// through Invoke.
		labelLostAttacker.NumberTextByData = 0;
		labelLostDefender.NumberTextByData = 0;
		Invoke ("setNumber", 0.8f);
	}

	public void ActviteButton(){
		Utils.SetActive (objButton, true);
	}

	void setNumber(){
		labelLostAttacker.NumberTextByData = response.AttackerLoss;
		labelLostDefender.NumberTextByData = response.TargetLoss;
	}

	void OnPlayBack(){
		SceneViewer sv = SceneManager.Instance.getSceneViewer (50106);
		if (sv != null) {
			// Only viewers whose exact type is FightQueueScript or FightView are replayed. Any
			// other viewer under 50106 is left alone.
			if (sv.GetType () == typeof (FightQueueScript)){
				FightQueueScript fqs = sv as FightQueueScript;
				SceneManager.Instance.RemoveScene (MPatrnt.SceneId);
				fqs.PlayBack ();
			} else if (sv.GetType () == typeof (FightView)){
				FightView fqs = sv as FightView;
				SceneManager.Instance.RemoveScene (MPatrnt.SceneId);
				fqs.PlayBack ();
			}
		}
	}

	public void _OnBack(){
		// A question takes precedence over a plunder garrison. Either one hides this item and
		// returns early, so the parent is not closed.
		if(response.IsSucc){
			if(response.QuestionResponse != null){
				Utils.SetActive(gameObject, false);
				GameObject go = Utils.getInst(MPatrnt.tranParnt.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.FIGHT_RESULT_QUESTION));
				QuestionView qv = go.GetComponent<QuestionView>();
				qv.Response = response.QuestionResponse;
				return ;
			}else if(response.PlunderGarrison != null){
				Utils.SetActive(gameObject, false);
				GameObject go = Utils.getInst(MPatrnt.tranParnt.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.FIGHT_RESULT_PLUNDER));
				FightPlunder fp = go.GetComponent<FightPlunder>();
				fp.Response = response.PlunderGarrison;
				return ;
			}
		}
		MPatrnt.OnBack();
		SceneManager.Instance.RemoveSceneId (60611);
	}
	
	void OnFightFail(int index){
		//过掉连击失败屏蔽
		if (GameCache.IsLockFightResult) {
			return ;
		}
		CameraMaskControl.ResetFocus();
		MPatrnt.OnBack();

		SceneManager.Instance.RemoveScene(60615);
		SceneManager.Instance.RemoveScene(60612);
		SceneManager.Instance.RemoveScene(60611);
		SceneManager.Instance.RemoveScene(60912);

		SceneManager.Instance.RemoveSceneId(60615);
		SceneManager.Instance.RemoveSceneId(60612);
		SceneManager.Instance.RemoveSceneId(60611);
		SceneManager.Instance.RemoveSceneId(60912);
		
		// Indices 1, 2, 4 and 5 load a follow-up scene. Any other index only performs the cleanup
		// above.
		switch (index) {
		case 1:
			SceneManager.Instance.loadScene(60005);
			break;
		case 2:
			SceneManager.Instance.loadScene(60040);
			break;
		case 4:
			SceneManager.Instance.loadScene(60015);
			break;
		case 5:
			SceneManager.Instance.loadScene(60007);
			break;
		}
	}
}
