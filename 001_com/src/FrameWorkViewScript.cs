/*
 * Draws the shared frame around a scene. It shows the title, the back, help and revert buttons, a
 * row of navigation tabs and the player's fight-capacity label. InitSceneId reads the scene's
 * config to fill the title and tabs, and picks the revert icon. Tab clicks arrive at OnSwitch,
 * which records the tab, forwards it to the parent viewer and may load a different scene. Fight
 * capacity updates come from PlayerManager through UpdatePlayerProperty, and the registration is
 * tied to Awake and OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.data.cache.player;
using com.think.data.switchScene;

public class FrameWorkViewScript : ComponentViewer, PlayerPropertyUpdater
{
    public UILabel labelTitle;
    public UIButtonEventScript btnBack;
    public UIButtonEventScript btnHelp;

    public NavipaneItem[] navipanes;
    public GameObject background;
    public UILabel labelFight_CapaCity;
    public UISprite spriteRevert;
    int fightCapaCity = 0;
    /// <summary>
    /// Holds a pending fight-capacity increase that was not shown on the label;
    /// ImmediateFightCapaCity clears it.
    /// </summary>
    int _hasChangeFightCapaCityNum = 0;
    bool isImmediateFightCapaCity = true;
    /// <summary>
    /// Set when the tabs are filled. The first resulting switch back to the current scene is then
    /// ignored instead of reloading it.
    /// </summary>
    bool isInst = false;

    public bool IsImmediateFightCapaCity
    {
        get
        {
            return isImmediateFightCapaCity;
        }

        set
        {
            isImmediateFightCapaCity = value;
        }
    }

    public int HasChangeFightCapaCityNum
    {
        get
        {
            return _hasChangeFightCapaCityNum;
        }

        set
        {
            _hasChangeFightCapaCityNum = value;
        }
    }

    /// <summary>
    /// Registers only when a fight-capacity label exists, and OnDestroy unregisters under the same
    /// condition.
    /// </summary>
    void Awake()
    {
        hideNotify();
        if (labelFight_CapaCity != null)
        {
            PlayerManager.instance.Regist(Property.fight_capacity, this, true);
        }

    }
    public int NaviIndex { get;set;}
    void OnDestroy()
    {
        if (labelFight_CapaCity != null)
        {
            PlayerManager.instance.Unregist(Property.fight_capacity, this);
        }
    }

    public void SetNavipaneIndex(int index)
    {
        navipanes[index].isChecked = true;
    }
    protected override void InitSceneId()
    {
        SceneItem item = SceneSwitchManager.instance.GetSceneItem(sceneId);
        if (item != null)
        {
            this.Title = item.Title;
            if (item.NaviPaneItems != null)
            {
                this.NavipaneItems = item.NaviPaneItems;
            }
            Utils.SetActive(btnHelp.gameObject, item.IsHelp);

        }
        FunctionNotify fnotify = btnBack.GetComponent<FunctionNotify>();
        if (fnotify)
        {
            // The back button's notify id is derived from the scene, for example 60003 gives
            // 60003999.
            fnotify.FunctionId = sceneId * 1000 + 999;
        }

        switch (sceneId)
        {
            case 60003:
            case 60004:
            case 60005:
            case 60007:
            case 60009:
            case 60010:
            case 60015:
            case 60016:
            case 60017:
            case 60020:
            case 60040:
            case 60044:
            case 60049:
            case 60067:
            case 60072:
                spriteRevert.spriteName = "10204";
                break;
            default:
                spriteRevert.spriteName = "10655";
                break;

        }
    }


    public string Title
    {
        set
        {
            if (labelTitle != null)
            {
                labelTitle.text = value;
            }
        }
    }



    /// <summary>
    /// Shows one tab per config item, so navipanes must hold at least as many entries as the list.
    /// Each tab sends functionName to this object. Checking a tab here already fires OnSwitch. The
    /// first tab is forced on when none is selected, except in scene 60019.
    /// </summary>
    public List<NaviPaneItem> NavipaneItems
    {
		set
		{
			hideNotify ();
			isInst = true;
			List<NaviPaneItem> items = value;
			bool hasSelected = false;
			for (int i = 0, length= items.Count; i < length; i++)
			{
				NavipaneItem nav = navipanes[i];
				Utils.SetActive(nav.gameObject, true);
				nav.EventReceiver = this.gameObject;
				nav.EventFunctionName = functionName;
				NaviPaneItem item = items[i];
				nav.Name = item.Name;
				nav.Index = i;
				nav.check(item.Selection, true);
				if(item.Selection)
                {
                    hasSelected = true;
                }
				FunctionNotify fn = nav.GetComponent<FunctionNotify>();
				fn.FunctionId = item.FunctionId;
			}
			if (!hasSelected && sceneId != 60019)
			{
				navipanes[0].check(true, true);
			}
		}
    }

    void hideNotify()
    {
        if (navipanes != null)
        {
            foreach (NavipaneItem nav in navipanes)
            {
                if (nav)
                {
                    Utils.SetActive(nav.gameObject, false);
                }
            }
        }
    }



    void OnBack()
    {
        if (ParentViewer != null)
        {
            ParentViewer.OnBack();
            SceneViewer SceneMaskView = SceneManager.Instance.getSceneViewer(60912);
            if (SceneMaskView != null)
            {
                Utils.SetActive(SceneMaskView.gameObject, true);
            }
        }
    }
    /// <summary>
    /// With at least four children under UI Root, this goes back and reactivates the fourth child;
    /// otherwise it asks the parent to revert.
    /// </summary>
    void OnRevert()
    {
        if (ParentViewer != null)
        {
            if (GameObject.Find("UI Root").transform.childCount >= 4)
            {
                ParentViewer.OnBack();
                if (GameObject.Find("UI Root").transform.GetChild(3).gameObject != null) {
                    GameObject.Find("UI Root").transform.GetChild(3).gameObject.SetActive(true);
                }
            } else
            {
                ParentViewer.OnRevert();
            }
        }
    }
    void OnHelp()
    {
        if (ParentViewer != null)
        {
            ParentViewer.OnHelp();
        }
    }

    public string functionName = "OnSwitch";

    /// <summary>
    /// Stores the chosen tab for this scene in GameCache and notifies the parent with both the
    /// index and the tab's function id. A different target scene numbered 50000 or above replaces
    /// the current one.
    /// </summary>
    void OnSwitch(int index)
    {


        int switchId = SceneSwitchManager.instance.GetSceneItem(sceneId).NaviPaneItems[index].Switch;
        if (GameCache.SceneNavipaneIndexs.ContainsKey(sceneId))
        {
            GameCache.SceneNavipaneIndexs[sceneId] = (byte)index;
        } else { GameCache.SceneNavipaneIndexs.Add(sceneId, (byte)index); }

        NaviIndex = index;
        if (ParentViewer != null)
        {
            ParentViewer.gameObject.SendMessage(functionName, index, SendMessageOptions.DontRequireReceiver);
            int functionId = SceneSwitchManager.instance.GetSceneItem(sceneId).NaviPaneItems[index].FunctionId;
            ParentViewer.gameObject.SendMessage("OnSwitchByFunctionId",functionId, SendMessageOptions.DontRequireReceiver);
        }
        if (isInst && switchId == sceneId)
		{
			isInst = false;
			return;
		}
		if (switchId >= 50000 && sceneId != switchId)
		{
            SceneManager.Instance.RemoveSceneId(sceneId);
            SceneManager.Instance.RemoveScene(sceneId);
            SceneManager.Instance.loadScene(switchId);
		}
    }

    /// <summary>
    /// Decreases, the first value and immediate mode update the label directly. Otherwise an
    /// increase is kept as a pending delta and the label stays as it is. For example, going from
    /// 1000 to 1200 stores 200 while the label still shows 1000.
    /// </summary>
    public void UpdatePlayerProperty(Property p, object value)
    {
        if (labelFight_CapaCity != null)
        {
            if (p == Property.fight_capacity)
            {
                int tempValue = Convert.ToInt32(value) - fightCapaCity;
                if (IsImmediateFightCapaCity || fightCapaCity == 0 || tempValue < 0)
                {
                    labelFight_CapaCity.text = Convert.ToString(value);
                } else if (fightCapaCity != tempValue)
                {
                    HasChangeFightCapaCityNum = tempValue;
                }

                fightCapaCity = Convert.ToInt32(value);
            }

        }
    }

    public void ImmediateFightCapaCity()
    {
        object o = PlayerManager.instance.GetProperty(Property.fight_capacity);
        if (o != null)
        {
            labelFight_CapaCity.text = Convert.ToString(o);
            fightCapaCity = Convert.ToInt32(o);
            HasChangeFightCapaCityNum = 0;
        }
    }
}
