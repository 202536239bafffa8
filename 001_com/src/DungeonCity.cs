/*
 * Shows one dungeon map entry on the map screen and starts the matching request when it is
 * selected. Assigning Response stores the message and runs Init, which fills the name, fire
 * effect, limit text, notify id, background, flag and award tween. Dungeon type 3 also gets a
 * reward list. OnSelection reads the stored response, so Response must be set before a selection
 * arrives.
 */
using System;
using UnityEngine;
using com.think.io;

using messages = com.think.messages;

public class DungeonCity : MonoBehaviour{

    public int Index { get; set; }
    public UISprite spriteBackground;
    public UILabel labelName;
    public UILabel labelLimit;
    public GameObject parentFire;
    public UISprite spriteFlag;
    public FunctionNotify notify;
    public UIDragPanelContents draggableContents;
	public ActiveTweenGroup activeTween;

    private messages.DungeonModelResponse response;

    public messages.DungeonModelResponse Response {
        get{
            return response;
        }set{
            response = value;
            // Init runs on every assignment, so each new response message redraws the entry.
            Init ();
        }
    }

    private void Init () {
        labelName.text = response.DungeonMapName;
        // The fire effect shows only while the point can be fought and has not yet been captured.
        Utils.SetActive (parentFire, response.IsCanFight && !response.IsCapture);
        // The parent of the limit label is shown or hidden, so the whole limit panel follows
        // whether StateDesc has text.
        if(!string.IsNullOrEmpty(response.StateDesc)){
            labelLimit.text = response.StateDesc;
            Utils.SetActive(labelLimit.transform.parent.gameObject,true);
        }else{
            Utils.SetActive(labelLimit.transform.parent.gameObject,false);
        }
        // The notify id is a fixed base plus the map id; for example, map id 7 gives 50104007.
        notify.FunctionId = 50104000 + response.DungeonMapID;
        if(response.DungeonType == 3){
            // Type 3 puts a new empty object between the background and its old parent, 60 units
            // lower at unit scale. This shifts the background down without changing its own local
            // position.
            GameObject obj = new GameObject();
			obj.transform.parent = this.spriteBackground.transform.parent;
            obj.transform.localPosition = new Vector3(0f,-60f,0f);
            obj.transform.localScale = Vector3.one;
			this.spriteBackground.transform.parent = obj.transform;
			
            // The reward list prefab is loaded and created as a child of this entry, then given
            // the resource list from the response.
            GameObject go = Utils.getInst(this.gameObject,Resources.Load("pve/prefab/DungeonRewardList"));
            DungeonRewardList rewardList = go.GetComponent<DungeonRewardList>();
            rewardList.Response = this.response.Resource;          
        }
        
        // Map id 1 never shows a background. Other maps show it, plus the flag when captured and a
        // flag sprite is assigned.
        if (response.DungeonMapID == 1) {
            Utils.SetActive (spriteBackground.gameObject, false);
        } else {
            Utils.SetActive (spriteBackground.gameObject, true);
            if (response.IsCapture && spriteFlag != null) {
                Utils.SetActive (spriteFlag.gameObject, true);
            }
        }
        
        // The award tween is switched on only for a type 3 entry whose award can be collected.
        if(response.IsCanReceiveAward && response.DungeonType == 3){
            activeTween.enabled = true;
        }
    }

    private void OnSelection () {
        // A locked point is refused with a tip unless it is type 3, so type 3 continues even when
        // IsCanFight is false.
        if (!response.IsCanFight && response.DungeonType != 3) {
            SceneManager.Instance.AddTips ("当前据点未解锁");
            return;
        }
        // Types 0 and 4 save the map and dungeon ids in GameCache before sending a dungeon request
        // with code 1.
        if (response.DungeonType == 0 || response.DungeonType == 4) {
            GameCache.dungeonMapID = response.DungeonMapID;
            GameCache.CurrentDungeonId = response.DungeonId;
            SendDungeon ((Byte)1, response.DungeonId, 0, response.DungeonMapID, false, !(response.DungeonType == 4));            
        }else if (response.DungeonType == 1) {
            // Type 1 builds a create-fight request through RequestFactory and queues it, rather
            // than going through SendDungeon.
            RequestWrapper wrapper;
            RequestFactory.GetGVE_FightCreateRequest (out wrapper, 0, 0, response.DungeonMapID, 0, 0, false, false);
            QueueCache.instance.sendRequest (wrapper);
        } else if (response.DungeonType == 3 || response.IsCanFight) {
            GameCache.dungeonMapID = response.DungeonMapID;
            GameCache.CurrentDungeonId = response.DungeonId;
            SendDungeon ((Byte)7, response.DungeonId, 0, response.DungeonMapID, false, true);            
        }
    }

    private void SendDungeon (byte dungeonType, int dungeonId, int generalId, int dungeonMapID, bool ischecked, bool checkLoading) {
        RequestFactory.SendDungeonRequest (dungeonType, dungeonId, generalId, dungeonMapID, false, 0, true);
    }
}
