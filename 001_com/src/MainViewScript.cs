/*
 * Drives the main scene view. On start it links the buildings view back to this viewer, delivers
 * scene information cached for this scene at most once, finds the help component among its
 * children and plays sound 4 with the flag set to true. The other private handlers switch to
 * another scene by id; the two dungeon handlers first request dungeon data when none is cached.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.function;

public class MainViewScript : SceneViewer 
{
	public BuildingsViewScript buildings;
	public UIPanel panelBuilding;

    HelpMMScript hMM;

	protected override void _OnStart() 
	{
		base._OnStart();
		
		buildings.mainViewer = this;
		
		// Index 0 of the cached pair is compared with this scene's id and index 1 is the payload.
		// The pair is cleared after delivery, so only the first matching start receives it.
		if(GameCache.cachedSceneInfoFromTask != null && GameCache.cachedSceneInfoFromTask[0] == SceneId)
		{
			buildings.gameObject.SendMessage("OnInfomation", GameCache.cachedSceneInfoFromTask[1],
					SendMessageOptions.DontRequireReceiver);
			GameCache.cachedSceneInfoFromTask = null;
		}

		hMM = gameObject.GetComponentInChildren<HelpMMScript>();
		SceneManager.Instance.PlaySound(4,true);
	}

	private void OnLockFunc()
	{
		Application.Quit();
	}

	private void OnHeroGeneral()
	{
		SceneManager.loadScene(60022);
	}

	private void OnJiangLi()
	{

	}

	private void OnActiveList()
	{

	}

	public void setPanelClipRang()
	{
	}

    private void OnFunctionList()
    {
        SceneManager.Instance.loadScene(60033);
    }

    private void OnWord()
    {
        SceneManager.Instance.loadScene(50110);
    }

	private void OnZhengZhan()
    {

        // With no cached dungeon map, this handler only sends the request and loads no scene.
        // OnFuBen below sends the same request but loads scene 50104 in both cases.
        if (GameCache.dungeonMapResponse == null)
        {
            RequestFactory.SendDungeonRequest(0, 0, 0, 0, false, 0,true);
        }
        else
        {
            SceneManager.Instance.loadScene(50104);
        }
    }
    private void OnBiWu()
    {
        SceneManager.loadScene(50109);
    }
    private void OnHouGong()
    {
        SceneManager.loadScene(60035); 
    }
        /// <summary>
        /// 添加引导信息
        /// </summary>
    public void AddHelpMM(string str)
    {
            // The help component may be absent from the children, so both calls into it are
            // guarded.
            if (hMM != null)
            {
                hMM.AddHelpTips(str);
            }
    }

        /// <summary>
        /// 界面复位
        /// </summary>
     public override void _OnReset() 
     {
         base._OnReset();
         if (hMM != null)
         {
             hMM.OnReset_();
         }
     }

    private void OnFuBen()
    {
        if (GameCache.dungeonMapResponse == null)
        {
            RequestFactory.SendDungeonRequest(0, 0, 0, 0, false, 0,true);
            
        }
        SceneManager.loadScene(50104);
    }

}
