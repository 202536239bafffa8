/*
 * Displays the outcome of a player fight. The first Response assignment stores the data and runs
 * Init, which picks a flag texture by Result_type and shows the win or lose floating text. After
 * 1.8 seconds InitFightResult hides that panel and adds either a result item or a
 * borrowed-generals help panel under tranParnt. OnBack clears fight state in the cache and queues
 * a lock scene entry.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.lockscene;
using com.think.data.prefab;

public class FightResultOperationScript : SceneViewer
{
	public UITexture textureFlag;

	public GameObject objFightResult;//赢了or输了
	public GameObject[] objFightResult2;//赢了.输了 的飘字

	public Transform tranParnt;

	private PlayerFightResponse response;

	/// <summary>
	/// Indexed by Result_type, so values 0 to 10 are valid; 0–4, 5–9 and 10 share three texture
	/// paths.
	/// </summary>
	private readonly string[] tps = new string[]{"fight/10117","fight/10117","fight/10117",
		                                        "fight/10117","fight/10117","fight/10122",
		                                        "fight/10122","fight/10122","fight/10122",
		                                        "fight/10122","fight/10119"};

	/// <summary>
	/// Makes Response write-once: later assignments are ignored and Init never runs twice.
	/// </summary>
	private bool inst = false;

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

	public void OnCloseView(){
		this.SceneManager.RemoveSceneId(SceneId);
		Destroy(gameObject);
	}

	/**
	 * 返回
	 */ 
	public override void OnBack(){
		PlunderViewer.isFight = false;
		GameCache.saveDugeon=null;
		GameCache.IsLockFightResult=false;

        LockSceneItem sceneItem = new LockSceneItem();
        sceneItem.SceneId = 0;
        sceneItem.Style = (byte) 8;
        // Queued only after the plunder and cache flags above are cleared.
        global::SceneManager.Instance.AddLockScene(sceneItem);
    }

	public void Init(){
		if(response!=null){
			if(textureFlag!=null) {
				Material mater = new Material(Shader.Find("Unlit/Transparent Colored"));
				mater.mainTexture = Utils.LoadTextureAsResource(tps[response.Result_type]);
				textureFlag.material = mater;
			}

			if(objFightResult != null && objFightResult2 != null && objFightResult2.Length > 0){
				// Index 0 is the win text and 1 the lose text, so the array needs two entries.
				Utils.SetActive(objFightResult2[response.IsSucc ? 0 : 1],true);
				Invoke("InitFightResult",1.8f);
			}
		}
	}

	

	/*
	 * 打败or被打败的界面(赢了  or  输了)
	 */
	private void InitFightResult(){
		Utils.SetActive(objFightResult,false);

		// A win, or a loss with no borrowed generals list, gets the plain result item; only a loss
		// with a non-null list gets the help panel.
		if(response.IsSucc || (!response.IsSucc && response.BorrowGeneralList == null))
		{
			GameObject fightResultObj=Utils.getInst(tranParnt.gameObject, 
			                                        PrefabComponentManager.instance.GetPrefabComponent(Param.FIGHT_RESULT_ITEM));
			FightResultItem fightResult=fightResultObj.GetComponent<FightResultItem>();
			// The item receives this viewer as its parent.
			fightResult.MPatrnt = this;
			fightResult.Response=response;
		}
		else if(!response.IsSucc && response.BorrowGeneralList != null)
		{
			GameObject fightResultObj=Utils.getInst(tranParnt.gameObject, 
			                                        PrefabComponentManager.instance.GetPrefabComponent(Param.FIGHT_RESULT_HELP));
			FightRequesGeneralHelpScript fightResult=fightResultObj.GetComponent<FightRequesGeneralHelpScript>();
			fightResult.BoorowGenerals = response.BorrowGeneralList;
		}
	}
}
