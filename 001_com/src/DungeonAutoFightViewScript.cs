/*
 * Runs a batch sweep of one dungeon general. A button press picks a run count, then tokens and bag
 * space are checked, then a request-response loop runs until the count is used up. SendAutoFihgt
 * spends one from fightNum and sends a fight request. The FResponse setter appends each result to
 * labelFightInfo, scrolls the panel when the text passes lineH, and calls SendAutoFihgt again, so
 * each request waits for the previous result. isStartFight blocks new presses while a run is live,
 * and EndAutoFight resets the tip, stops its timer and re-enables the buttons.
 */
using com.think.data.cache.package;
using com.think.data.cache.player;
using com.think.manager.dialog;
using com.think.messages;
using UnityEngine;
using System.Text;

public class DungeonAutoFightViewScript : SceneViewer
{
    [SerializeField]
	public UILabel labelTitle;
    [SerializeField]
    public UILabel labelFightInfo;
    [SerializeField]
    public UILabel labelFightTip;
    [SerializeField]
    public UIButtonEventScript[] buttons;
    [SerializeField]
    public UIPanel panelInfo;
    /// <summary>
    /// Requests still to send in the current run; SendAutoFihgt decrements it before each send.
    /// </summary>
    protected int fightNum = 0;
    /// <summary>
    /// Index of the frame in fightTip shown by the animated tip; EndAutoFight resets it to 0.
    /// </summary>
    private int fightTipCount = 0;
    /// <summary>
    /// True from the start of a run until EndAutoFight; OnAutoFight ignores presses while it is
    /// set.
    /// </summary>
    protected bool isStartFight = false;
    /// <summary>
    /// Running number of results shown; it is only incremented in SetFightInfo, so numbering
    /// carries on across successive runs on the same view.
    /// </summary>
    protected int allFightNum = 0;

    /// <summary>
    /// Frames of the animated progress tip, cycled by UpdateFightTip.
    /// </summary>
    protected string[] fightTip = new string[]{"扫荡.", "扫荡..", "扫荡...", "扫荡....", "扫荡.....", "扫荡......" };
	protected string fightInitTip = "扫荡次数";
	/// <summary>
	/// Header of each result block; the fKey marker inside it is where SetFightInfo puts
	/// allFightNum.
	/// </summary>
	protected string fightInitTip2 = "第[FFFF00]&[-]次扫荡战绩:";
	protected string fKey = "&";
	protected string dividingLine="\n-------------------------\n";
	protected string dL2 = "\n";
	/// <summary>
	/// Visible height of the result area; once the label's scaled height passes it, FResponse
	/// scrolls the panel by the excess.
	/// </summary>
	protected int lineH = 380;

    private DungeonGeneralResponse response;
    public DungeonGeneralResponse Response {
        // SendFightRequst reads General_id from the stored value, so it must be set before a run
        // starts; the title only changes when the model response and the label are both present.
        set {
            response = value;
            if (response != null && response.DungeonGeneralModelResponse != null && labelTitle != null) {
                labelTitle.text = "扫荡"+response.DungeonGeneralModelResponse.GeneralName;
            }
        }
    }

    /// <summary>
    /// Maps the button event to a run size: begin press 1, single press 5, double press 10, long
    /// press every token held. Any other event keeps whatever fightNum holds, normally 0 after a
    /// finished run, which then stops at the zero check below.
    /// </summary>
    private void OnAutoFight(int keyEvent) {
		if (!isStartFight) {
			int token = System.Convert.ToInt32 (PlayerManager.instance.GetProperty (Property.token));
			switch (keyEvent) {
			case (int)EKeyEvent.EKey_Press_Begin:
				fightNum = 1;
				break;
			case (int)EKeyEvent.EKey_Press_Once:
				fightNum = 5;
				break;
			case (int)EKeyEvent.EKey_Press_Twice:
				fightNum = 10;
				break;
			case (int)EKeyEvent.EKey_Press_Long:
				fightNum = token;
				break;
			}
			// Stops with a tip when there are no tokens or no count was chosen.
			if (token == 0 || fightNum == 0) {
				SceneManager.Instance.AddTips ("军令不足，无法扫荡");
				return;
			}
			// Once the bag count has reached PlayerBagUnLoackMaxNum, the player is asked first;
			// the dialog is given the method name CanAutoFight and the token, so the run can
			// resume from there.
			if (PackageManager.instance.piPack != null) {
				int bagNum = PackageManager.instance.piPack.Bags.Count;
				if(bagNum >= PackageManager.PlayerBagUnLoackMaxNum){
					DialogManager.instance.OpenDialog("背包已满，继续扫荡将自动出售所获得物品，确认继续？",gameObject,"CanAutoFight",string.Empty,token);
					return;
				}
			}
			CanAutoFight(token);
		}
	}

    /// <summary>
    /// Starts only when tokens cover fightNum. Otherwise fightNum is cut to token and a dialog
    /// names CanAutoFight again; a second call with the same token finds fightNum equal to token
    /// and takes the start branch. Example: 10 chosen with 4 tokens, the first call sets 4 and
    /// asks, the next call sends 4 requests.
    /// </summary>
    protected virtual void CanAutoFight(int token) {
        if (fightNum > token) {
            fightNum = token;
            DialogManager.instance.OpenDialog("你拥有军令只能扫荡" + fightNum + "次，确认继续？", gameObject, "CanAutoFight", "CancelAutoFihgt", token);
        } else {
            isStartFight = true;
            // The tip animation begins after 0.1 s; UpdateFightTip then reschedules itself.
            Invoke("UpdateFightTip", 0.1f);
            // Buttons stay disabled for the whole run and are re-enabled only in EndAutoFight.
            foreach (UIButtonEventScript s in buttons) {
                s.setState(false);
            }
            SendAutoFihgt();
        }
    }

    protected void UpdateFightTip() {
        // Increments before wrapping, so with six frames the index goes 0→1, then on to 5 and back
        // to 0; the first frame shown is fightTip[1].
        fightTipCount = (++fightTipCount) % fightTip.Length;
        labelFightTip.text = fightTip[fightTipCount];
        // Repeats every 0.2 s until CancelInvoke in EndAutoFight stops it.
        Invoke("UpdateFightTip", 0.2f);
    }

    /// <summary>
    /// One step of the loop. Example with fightNum 3: the first three calls send with 2, 1 and 0
    /// left, and the fourth call ends the run.
    /// </summary>
    protected virtual void SendAutoFihgt() {
        if (fightNum > 0) {
            fightNum--;
            SendFightRequst();
        } else {
            EndAutoFight();
        }
    }

    protected void EndAutoFight(){
		fightTipCount = 0;
		labelFightTip.text = fightInitTip;
        CancelInvoke("UpdateFightTip");
        isStartFight = false;

        foreach (UIButtonEventScript s in buttons){
            s.setState(true);
        }
    }

    protected void SendFightRequst(){
        // Targets the dungeon and map held in GameCache with the stored general's id.
        RequestFactory.SendDungeonRequest((byte)EDungeonOperationType.FIGHT, GameCache.CurrentDungeonId, response.General_id, GameCache.dungeonMapID, true, 0, true);
    }

	/// <summary>
	/// Set when a fight result arrives. A collider is fitted to the label so its height can be
	/// measured after the new text is added.
	/// </summary>
	public DungeonFightResponse FResponse {
		set {
            SetFightInfo(value);
            BoxCollider bc = NGUITools.AddWidgetCollider( labelFightInfo.gameObject);
            Vector3 vector3 = Vector3.zero;
            // Example: a label 500 high at scale 1 with lineH 380 gives y 120, so the panel
            // springs up 120 to show the newest lines. The next request is sent only after the
            // spring finishes.
            vector3.y = bc.size.y*labelFightInfo.transform.localScale.y-lineH;
            if (vector3.y>0) {
                SpringPanel.Begin(panelInfo.gameObject, vector3, 10).onFinished = SendAutoFihgt;
            }else{
                SendAutoFihgt();
            }
		}
	}

    /// <summary>
    /// Rebuilds the whole label text: the previous text, then one block for this result. Only
    /// fields flagged in __isset are written, so rewards that are not set add no lines.
    /// </summary>
    protected virtual void SetFightInfo(DungeonFightResponse df){
		System.Text.StringBuilder sB = new System.Text.StringBuilder();
        if (!string.IsNullOrEmpty(labelFightInfo.text)) {
            sB.Append(labelFightInfo.text).Append(dL2);
		}
		allFightNum++;
		sB.Append(Utils.replace(fightInitTip2,fKey,""+allFightNum)).Append(dL2);
		if(df.__isset.exploit){
			sB.Append("获得军功:").Append(df.Exploit);
			sB.Append(dL2);
		}
		if(df.__isset.itemName){
			sB.Append("获得物品:");
			// Trait indexes colorsItem, so it must be in 0–5; the item name takes the place of
			// fKey inside the color tag.
			sB.Append(Utils.replace(colorsItem[(int)df.Trait],fKey,df.ItemName));
			sB.Append(dL2);
		}
		if(df.__isset.money){
			sB.Append("获得铜钱:").Append(df.Money);
			sB.Append(dL2);
		}
		if(df.__isset.exp){
			sB.Append("获得经验:").Append(df.Exp);
			sB.Append(dL2);
		}
		if(df.__isset.fight_describe){
			sB.Append(df.Fight_describe);
		}
		if(df.__isset.listAward){
			// Each award adds one line; the count suffix is shown only when Num is above 0.
			for(int i=0,len=df.ListAward.Count;i<len;i++){
				ResourceResponse rr = df.ListAward[i];
				sB.Append("获得:").Append(rr.Resource);
				if(rr.Num>0){
					sB.Append("X").Append(rr.Num);
				}
				sB.Append(dL2);
			}
		}
		labelFightInfo.text = sB.ToString();
	}

	/// <summary>
	/// One NGUI color wrapper per Trait value, each with fKey where the item name goes.
	/// </summary>
	private string[] colorsItem = new string[]{"[FFFFFF]&[-]","[09830C]&[-]","[0070C0]&[-]","[FF0000]&[-]","[D30E17]&[-]","[FFFF00]&[-]"};
}
