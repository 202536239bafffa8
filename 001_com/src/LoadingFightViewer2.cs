/*
 * Fight loading screen that shows both sides' names and general icons. The fade-in calls OnBlack,
 * which prepares the scene with loadSceneReady and fills the attacker and defender panels from
 * GameCache.fightResp. PlayEnd starts the actual scene load after 0.5 s. UnLockScene goes straight
 * to BackToFight, which hands the response to the FightView in scene 50106, starts the fight and
 * closes the loading view, retrying every 0.2 s until that viewer exists. EndPlayerMove shows the
 * versus graphic.
 */
using UnityEngine;
using System.Collections;
using com.think.messages;
using System.Collections.Generic;

public class LoadingFightViewer2 : LoadingTypeViewer
{
    public TweenAlpha tweenAlphaBackground;

    public loadingFightPlayerItem playerItem;

    public loadingFightPlayerItem monsterItem;

    public GameObject vsParent;

    protected override void Init(com.think.data.cache.lockscene.LockSceneItem item)
    {
        tweenAlphaBackground.eventReceiver = base.gameObject;
        tweenAlphaBackground.callWhenFinished = "OnBlack";
        tweenAlphaBackground.Play(true);
    }

    private IEnumerator loadScene()
    {
        yield return new WaitForSeconds(0.5f);
        SceneManager.Instance.loadScene(item.SceneId);
        yield return 1;
    }

    public override void UnLockNet()
    {
    }
    public override void UnLockScene()
    {
        BackToFight();
    }

    private void OnBlack()
    {
        SceneManager.Instance.loadSceneReady(item.SceneId);
        if (GameCache.fightResp != null)
        {
            //进攻
            SetPlayerItemDetail(playerItem, GameCache.fightResp.AttackerFriend, GameCache.fightResp.AttackerName,true);

            //防守
            SetPlayerItemDetail(monsterItem, GameCache.fightResp.TargetFriend, GameCache.fightResp.TargetName,false);
        }
    }

    private void SetPlayerItemDetail(loadingFightPlayerItem pItem, Dictionary<byte, FightFriendDataResponse> dis,string name,bool isAttacker)
    {
        pItem.InitView();
        pItem.labelName.text = name;//军团成员名称
        if(isAttacker)
        {
            // The adviser image id is cleared before the attacker's entries are read, so it stays
            // 0 when the attacker has no adviser entry. The defender panel does not change it.
            GameCache.currentAdviserImageId = 0;
        }
        foreach (byte key in dis.Keys)
        {
            // Keys 0 to 8 are general slots. Any other key is drawn in slot 9 with the adviser
            // background. For a byte key, key >= 0 is always true.
            if (key >= 0 && key < 9)
            {
                pItem.SetGeneralIcon(key,dis[key].Icon, Color_.GetTraitColor(dis[key].Category_type), dis[key].Star_lvl);
            }
            else
            {
                pItem.SetGeneralIcon(9, dis[key].Icon, Color_.GetTraitColor(dis[key].Category_type),dis[key].Star_lvl);
                pItem.showAdviserBackground();
                if(isAttacker)
                {
                    GameCache.currentAdviserImageId = dis[key].Icon;
                }
            }
        }
    }

    private void PlayEnd()
    {
        StartCoroutine(loadScene());
    }

    private void BackToFight()
    {
        SceneViewer sv = ParentViewer.SceneManager.getSceneViewer(50106);
        if (sv)
        {
            FightView fight = sv as FightView;
            fight.Response = GameCache.fightResp;

            fight.OnBeginFight();
            ParentViewer.OnBack();
        }
        else
        {
            base.Invoke("BackToFight", 0.2f);
        }
    }
    internal void EndPlayerMove()
    {
        Utils.SetActive(vsParent, true);
    }
}
