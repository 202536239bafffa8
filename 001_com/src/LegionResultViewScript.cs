/*
 * Shows the result screen of a legion battle. Assigning Response fills it at once: the title
 * sprite for win or loss, the attacker, defender and total head counts, a reward line, and one
 * table row per entry in WinningStreakMap. Each row gets the matching player from the attacker or
 * target list. Playback and sharing are passed to the LegionFightScript that owns the battle, and
 * going back is done through the scene manager.
 */
using UnityEngine;
using System.Text;
using System;
using com.think.messages;
using com.think.data.cache.lockscene;

public class LegionResultViewScript : SceneViewer {

    public UISprite spriteTitle;

    public GameObject btnTransmit;

    public GameObject btnPlayback;

    public GameObject btnExit;

    public UILabel labelTotal;

    public UILabel labelAttack;

    public UILabel labelDefence;

    public UILabel labelCombatReward;

    public UIDraggablePanel dragPanel;

    public UIGrid grid;

    public GameObject prefabTableItem;

    /// <summary>
    /// Index 0 is used on a win and index 1 on a loss.
    /// </summary>
    private string[] spriteTitleName = new string[]{"image140", "image139"};

    private LegionFightResponse response;

    /// <summary>
    /// 军团战界面
    /// </summary>
    public LegionFightScript LegionFightScript {
        get;
        set;
    }
    /// <summary>
    /// 军团战响应
    /// </summary>
    public LegionFightResponse Response {
        get { return response; }
        set {
            response = value;
            Init();
        }
    }

    private void Init() {
        // 设置结果
        spriteTitle.spriteName = spriteTitleName[response.IsWin? 0 : 1];
        // 总数
        labelTotal.text = string.Empty + (response.Attacker.Count + response.Target.Count) + "人";
        // 进攻
        labelAttack.text = string.Empty + response.Attacker.Count + "人";
        // 防守
        labelDefence.text = string.Empty + response.Target.Count + "人";
        // 初始化表格
        InitTable();
    }

    /// <summary>
    /// 初始化表格
    /// </summary>
    private void InitTable() {
        // 显示奖励信息
        if (response.Award != null) {
            // Each part is appended only for a positive amount. For example, prestige 10 and money
            // 50 give 你获得了玉石*10,铜钱*50.
            StringBuilder sb = new StringBuilder("你获得了");
            if (response.Award.Prestige > 0) {
                sb.Append("玉石*").Append(response.Award.Prestige);
            }
            if (response.Award.Exploit > 0) {
                sb.Append(",军功*").Append(response.Award.Exploit);
            }
            if (response.Award.Money > 0) {
                sb.Append(",铜钱*").Append(response.Award.Money);
            }
            // The item name is preceded by the trait's color value in square brackets.
            if (response.Award.ItemID > 0) {
                sb.Append(",[").Append(Color_.GetTraitColorStringValue(response.Award.Trait)).Append("]")
                    .Append(response.Award.ItemName);
            }
            labelCombatReward.text = sb.ToString();
        }
        // 生成表格数据
        if (response.WinningStreakMap != null && response.WinningStreakMap.Count > 0) {
            GameObject item;
            UIDragPanelContents dragContent;
            LegionResultTableItemViewScript tableItem;
            // Rows are created only for ids in the map. getPlayer returns null for an id found in
            // neither list, and that row's labels then keep their prefab text.
            foreach (int id in response.WinningStreakMap.Keys) {
                item = Utils.getInst(grid.gameObject, prefabTableItem, prefabTableItem.transform);
                dragContent = item.GetComponentInChildren<UIDragPanelContents>();
                dragContent.draggablePanel = dragPanel;
                tableItem = item.GetComponentInChildren<LegionResultTableItemViewScript>();
                tableItem.Player = getPlayer(id);
            }
            // Lays out all the new rows in the grid after they have been added.
            grid.Reposition();
        }
    }

    /// <summary>
    /// 获取玩家
    /// </summary>
    private LegionFightPlayerResponse getPlayer(int id) {
        // Attackers are searched before targets, so an id present in both lists resolves to the
        // attacker entry.
        foreach (LegionFightPlayerResponse item in response.Attacker) {
            if (item.Role_instance_id == id) {
                return item;
            }
        }
        foreach (LegionFightPlayerResponse item in response.Target) {
            if (item.Role_instance_id == id) {
                return item;
            }
        }
        return null;
    }

    public override void OnBack()
    {
        // The lock-scene item is queued before scene 60029 is loaded.
        LockSceneItem item = new LockSceneItem();
        item.SceneId = 0;
        item.Style = 8;
        SceneManager.Instance.AddLockScene(item);
        SceneManager.Instance.loadScene(60029);
    }

    /// <summary>
    /// 返回军团战界面
    /// </summary>
    private void PlayBack() {
        // _OnDestroy runs before the fight screen is told to replay.
        _OnDestroy();
        LegionFightScript.PlayBack();
    }

    /// <summary>
    /// 转移分享
    /// </summary>
    private void BtnTransmit() {
        LegionFightScript.BtnTransmit();
    }
}
