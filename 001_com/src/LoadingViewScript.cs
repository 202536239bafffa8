/*
 * Hosts the loading and lock overlay. Assigning LockSceneItem picks a prefab by the item's style,
 * replaces the current child viewer with a new instance and hands the item to it. While this
 * object lives, ISceneManager reports IsLoading. UnLockNet, UnLockScene and Tip only forward to
 * the child viewer, so a LockSceneItem must be assigned first.
 */
using UnityEngine;
using System.IO;
using com.think.data.cache.lockscene;
using com.think.data.prefab;

public class LoadingViewScript : SceneViewer
{
	LoadingTypeViewer	viewer;

	LockSceneItem	lsi;
	/// <summary>
	/// byte.MaxValue means no viewer has been built yet, so the first assignment always builds one.
	/// </summary>
	byte style = byte.MaxValue;
	public LockSceneItem LockSceneItem
	{
		get
		{return lsi;}
		set
		{
			lsi = value;
			byte newType = lsi.Style;
			if(style != byte.MaxValue)
			{
				if(style == newType)
				{
					// The same lock again keeps the running one; only a new scene or text is taken.
					if(viewer.Item.SceneId != lsi.SceneId || viewer.Item.Text != lsi.Text)
						viewer.Item = lsi;
					return;
				}
			}
			style = newType;
			// Styles not listed in the switch keep the refresh prefab.
			int style_id = PrefabComponentConst.PREFAB_LOCKSCENE_REFRESH_ID;
			switch((LockSceneItem.styleType)lsi.Style)
			{
			case LockSceneItem.styleType.STYLE_SCENE:
				style_id = PrefabComponentConst.PREFAB_LOCKSCENE_SCENE_ID;
				break;
			case LockSceneItem.styleType.STYLE_WORLD_MAP:
				style_id = PrefabComponentConst.PREFAB_LOCKSCENE_REFRESH_ID;
				break;
			case LockSceneItem.styleType.STYLE_CAMP_BATTE:
				style_id = PrefabComponentConst.PREFAB_LOCKSCENE_CAMPBATTLE_ID;
				break;
			
			case LockSceneItem.styleType.STYLE_CAMP_WAR:
				style_id = PrefabComponentConst.PREFAB_LOCKSCENE_CAMPWAR_ID;
				break;
			case LockSceneItem.styleType.STYLE_CAMP_WEEK:
				style_id = PrefabComponentConst.PREFAB_LOCKSCENE_CAMPWEEK_ID;
				break;
			}
			// The old viewer is destroyed before the new prefab is instantiated under this object.
			if(viewer != null)
				GameObject.Destroy(viewer.gameObject);
			PrefabComponentManager.ComponentConfigItem cfg = PrefabComponentManager.instance.GetPrefabComponentConfig(style_id);
			GameObject obj = Utils.getInst(gameObject,Resources.Load(cfg.Path));
			viewer = obj.GetComponent<LoadingTypeViewer>();
			viewer.ParentViewer = this;
			viewer.Item = lsi;
			// The camp battle, camp war and camp week styles release the network lock as soon as
			// the new viewer has its item.
			switch((LockSceneItem.styleType)lsi.Style)
			{
			case LockSceneItem.styleType.STYLE_CAMP_BATTE:
				viewer.UnLockNet();
				break;
			case LockSceneItem.styleType.STYLE_CAMP_WEEK:
				viewer.UnLockNet();
				break;
			case LockSceneItem.styleType.STYLE_CAMP_WAR:
				viewer.UnLockNet();
				break;
			}
		}
	}

	protected override void _OnAwake()
	{
		base._OnAwake();
		ISceneManager.Instance.IsLoading = true;
		
	}

	protected override void _OnStart ()
	{
		base._OnStart();
	}

	protected override void _OnDestroy()
	{
		SceneManager.RemoveLoading();
		base._OnDestroy();
		ISceneManager.Instance.IsLoading = false;
	}
	public override void _OnReset()
	{
	}

	public void UnLockNet()
	{
		viewer.UnLockNet();
	}

	public void UnLockScene()
	{
		viewer.UnLockScene();
	}

	
	public string Tip
	{
		set{viewer.Tip = value;}
	}
	
}
