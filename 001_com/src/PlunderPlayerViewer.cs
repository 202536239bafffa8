/*
 * Shows a plunder face-off screen: the local player on one side and an opponent from a
 * PlayerNewPlunderMapResponse on the other, with the opponent's defenders, adviser portrait and
 * possible loot. The Response setter builds the view: it clears earlier defenders and cloned loot
 * rows, instantiates defenders into slot transforms, and may start a coroutine that loads the
 * adviser texture from an asset bundle. IsSelf selects between two flows throughout. When true,
 * the viewer tracks inspire properties and counts down the occupation CD with Invoke. When false,
 * a per-second updater counts down cdTime. Asset bundles loaded here are remembered and released
 * in _OnDestroy.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using com.think.messages;
using com.think.data;
using com.think.data.rule;
using com.think.data.cache.player;
using com.think.data.prefab;
using com.think.manager.dialog;
using com.think.manager.solider;

/// <summary>
/// 掠夺玩家查看
/// </summary>
public class PlunderPlayerViewer : SceneViewer, PlayerPropertyUpdater, ISecondUpdate
{
	public UILabel labelTitle;
	public UILabel labelResourse;
	public PlunderPlayerItem playerMe;
	public PlunderPlayerItem playerMonster;
	public GameObject prfabsSolider;
	public Transform[] tempDefenderTrans;
	public List<PlunderResourseItem> items;
	public UIGrid gridResourse;
	public UISprite spriteAdviser;

	public UILabel labelCdTime;
	public UILabel labelXiaoHao;
	public UILabel labelAddFight;
	public Transform tranBannerFire;
	private GameObject objFire;
	public UILabel labelSlogan;
	/// <summary>
	/// Templates for Utils.replace: fight_key ("&amp;") is replaced by a value and fight_key2 ("%")
	/// by a time. For example, fight_tip with value 5 gives "+5%".
	/// </summary>
	private string fight_tip = "+&%";
	private string guwu_tip = "&军功";
	private string guwu_tip2 = "&元宝";
	private string fight_key = "&";
	private string fight_key2 = "%";
	/// <summary>
	/// Action labels passed to playerMe: function_name1 when IsSelf, function_name2 otherwise.
	/// </summary>
	private string function_name1 = "鼓舞";
	private string function_name2 = "布阵";
	private string time_tip = "已超时";
	/// <summary>
	/// Seconds left in the attack countdown. -1 means idle, so OnUpdate does nothing, and 0 means
	/// it has just expired.
	/// </summary>
	private int cdTime = -1;
	
	private PlayerNewPlunderMapResponse response;
	private List<GameObject> defenders = new List<GameObject>();

	/// <summary>
	/// Must be set before _OnStart, _OnEable and the Response setter run, because each of them
	/// branches on it.
	/// </summary>
	public bool IsSelf { get; set;}
	
	protected override void _OnStart()
	{
		base._OnStart();

		// Fills the local player's card from PlayerManager properties; Convert turns the stored
		// objects into strings and ints.
		playerMe.SetViewInfo(System.Convert.ToString(PlayerManager.instance.GetProperty(Property.userName)), 
							System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.fight_capacity)), 
							System.Convert.ToString(PlayerManager.instance.Icon), 
							System.Convert.ToString(PlayerManager.instance.GetProperty(Property.banner_name)), 
							System.Convert.ToString(PlayerManager.instance.GetProperty(Property.banner_icon)),
							System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id)),
							IsSelf ? function_name1 : function_name2);

		// Fight capacity is always tracked; the three inspire properties are registered only in
		// the IsSelf flow, and their cost and bonus labels are shown only there.
		PlayerManager.instance.Regist(Property.fight_capacity, this, false);

		if (IsSelf)
		{
			PlayerManager.instance.Regist(Property.plunder_inspire, this, true);
			PlayerManager.instance.Regist(Property.plunder_inspire_exploit, this, true);
			PlayerManager.instance.Regist(Property.plunder_inspire_gold, this, true);
			
			Utils.SetActive(labelAddFight.gameObject, true); 
			Utils.SetActive(labelXiaoHao.gameObject, true); 
		}
	}
	
	
	
	/// <summary>
	/// A positive value starts the countdown that OnUpdate decrements. Zero or less shows the
	/// timeout text in red right away. The label is made visible in both cases.
	/// </summary>
	public int CdTime
	{
		set
		{
			if(value>0)
			{
				cdTime = value;
			}
			else
			{
				labelCdTime.color = Color.red;
				TweenScale scale = labelCdTime.gameObject.GetComponent<TweenScale>();
				if(scale!=null)scale.Play(transform);
				labelCdTime.text = time_tip;
			}
			Utils.SetActive(labelCdTime.gameObject, true); 
		}
	}
	
	protected override void _OnEable ()
	{
		base._OnEable ();
		
		// The per-second countdown is used only against another player; the IsSelf flow counts
		// down with Invoke in SetLueDuoTime instead.
		if (!IsSelf)
		{
			SceneManager.Instance.SecondUpdater.Regist(this);
		}
	}
	
	protected override void _OnDisable ()
	{
		base._OnDisable ();
		
		if (!IsSelf)
		{
			SceneManager.Instance.SecondUpdater.Unregist(this);
		}
	}
	
	protected override void _OnDestroy ()
	{
		removeAsset();

		// Every registration is removed here whatever IsSelf was, so both flows are covered.
		PlayerManager.instance.Unregist(Property.fight_capacity, this);

		PlayerManager.instance.Unregist(Property.plunder_inspire, this);
		PlayerManager.instance.Unregist(Property.plunder_inspire_exploit, this);
		PlayerManager.instance.Unregist(Property.plunder_inspire_gold, this);
		
		SceneManager.Instance.SecondUpdater.Unregist(this);
		
		base._OnDestroy ();
	}
	
	/// <summary>
	/// Called once per second by the SecondUpdater. Example: cdTime 11 becomes 10, so the label
	/// shows 10 and turns red with a scale tween. Once cdTime reaches 0, the next tick sets it to
	/// -1 and shows time_tip, and the countdown stops.
	/// </summary>
	public void OnUpdate()
	{
		if(cdTime>0)
		{
			cdTime--;
			labelCdTime.text = Utils.GetDurationTimeString(cdTime);
			if(cdTime == 10)
			{
				labelCdTime.color = Color.red;
				TweenScale scale = labelCdTime.gameObject.GetComponent<TweenScale>();
				if(scale!=null)scale.Play(transform);
			}
		}
		else
		{
			if(cdTime == 0)
			{
				cdTime = -1;
				labelCdTime.text = time_tip;
			}
		}
	}
	
	public override void OnBack ()
	{
		base.OnBack ();
		
		SceneManager.Instance.BackScene();
	}
	
	/// <summary>
	/// keyEvent selects the action. In the IsSelf flow, 1 and 2 send plunder requests 7 and 8.
	/// Otherwise, 1 loads scene 60005 and 2 sends request 3, but only while the countdown is still
	/// running.
	/// </summary>
	void OnStartFight(int keyEvent)
	{
		switch(keyEvent)
		{
			case 1:
				if (IsSelf)
				{
					RequestFactory.SendNewPlunderRequest(7, response.User_id, response.MapId, null);
				}
				else
				{
					SceneManager.Instance.loadScene(60005);
				}
				break;
			case 2:
				if (IsSelf)
				{
					RequestFactory.SendNewPlunderRequest(8, response.User_id, response.MapId, null);
				}
				else
				{
					if(cdTime<=0)
					{
						SceneManager.Instance.AddTips(time_tip);
						return;
					}
					RequestFactory.SendNewPlunderRequest(3, response.User_id, response.MapId, null);
				}
				break;
		}
	}
	
	/// <summary>
	/// Runs once a second through Invoke and decrements response.OccupyCD each time. The title is
	/// the county name followed by zhanLing_tip, with the opponent name and the remaining time
	/// filled in. When OccupyCD reaches 0, a dialog opens with SendRequest on both of its buttons.
	/// </summary>
	void SetLueDuoTime()
	{
		if(response.OccupyCD > 0)
		{
			response.OccupyCD --;
			string time = Utils.GetDurationTimeString4(response.OccupyCD);
			// MapId is 1-based, so map 1 reads countyIntroduceName[0].
			labelTitle.text = Param.countyIntroduceName[response.MapId - 1] 
				+ Utils.replace(zhanLing_tip, new string[]{fight_key, fight_key2}, new string[]{response.Name, time});
				
			Invoke("SetLueDuoTime", 1.0f);
		}
		else
		{
			DialogManager.instance.OpenDialog(chetuiTip, gameObject, "SendRequest", "SendRequest");
		}
	}
	
	/// <summary>
	/// Restores the matching map on the scene-50110 viewer, if that viewer exists, and then leaves
	/// this scene.
	/// </summary>
	void SendRequest()
	{
		ConquerMapViewScript script = SceneManager.Instance.getSceneViewer<ConquerMapViewScript>(50110);
		if(script != null)
		{
			script.conquerMaps[response.MapId - 1].RestorationMap();
		}
		
		OnBack();
	}
	
	/// <summary>
	/// Defenders and resource items from an earlier response are removed first.
	/// </summary>
	public PlayerNewPlunderMapResponse Response
	{
		set
		{
			response = value;
			
			// The action label for the opponent card is attack_tip1 in the IsSelf flow and
			// attack_tip2 otherwise.
			playerMonster.SetViewInfo(response.Name, response.Fighting, "" + response.Image,
										"" + response.Banner_name, "" + response.Banner_icon,
										response.User_id, IsSelf ? attack_tip1 : attack_tip2);
			
			playerMonster.MapId = response.MapId;
			
			labelSlogan.text = response.Slogan;
			
			if (IsSelf)
			{
				labelTitle.transform.localScale = new Vector3(44f, 44f, 1.0f);
				// A delay of 0 starts the first tick on the next update, so the title is filled in
				// by SetLueDuoTime and not here.
				Invoke("SetLueDuoTime", 0f);
			}
			else
			{
				labelTitle.text = Param.countyIntroduceName[response.MapId - 1];
			}
			
			// Unity's Destroy runs at the end of the frame; the list is cleared now so that the
			// new defenders are tracked on their own.
			foreach (GameObject old in defenders)
			{
				Destroy(old);
			}
			defenders.Clear();
			// items[0] is the template row and is kept. Clones at index 1 and up are removed from
			// the end, so RemoveAt never shifts elements that are still to be visited.
			for (int i = items.Count - 1; i >= 1; i--)
			{
				Destroy(items[i].gameObject);
				items.RemoveAt(i);
			}
			foreach (byte k in response.PlayerFightData.GeneralMap.Keys) 
			{	
				// Keys 0 to 8 are defender slots and map straight onto tempDefenderTrans. Any
				// other key is treated as the adviser.
				if(k>=0 && k<9)
				{
					GameObject soliders = Instantiate(prfabsSolider) as GameObject;
					defenders.Add(soliders);
					soliders.transform.parent = tempDefenderTrans[k];
					soliders.transform.localScale = new Vector3(1,1,1);
					soliders.transform.localPosition = Vector3.zero;
					GeneralSoliderViewScript scirpt = soliders.GetComponent<GeneralSoliderViewScript>();
					scirpt.IsEnemy = true;
					// Dander of 100 or more is passed to SetGeneralInfo as true.
					scirpt.Category_id = response.PlayerFightData.GeneralMap[k].Category;
					scirpt.SetGeneralInfo(Convert.ToString(response.PlayerFightData.GeneralMap[k].Icon),
						response.PlayerFightData.GeneralMap[k].Category_type,
						response.PlayerFightData.GeneralMap[k].Dander >= 100);
				}
				else
				{
					// 设置军师头像
					short img = response.PlayerFightData.GeneralMap[k].Image;
					// Images outside 30001 to 30019 fall back to 30001. 30001 itself uses only the
					// atlas and never downloads a bundle texture.
					if (img < 30001 || img > 30019)
					{
						img = 30001;
					}
					
					SoliderItem item = SoliderManager.instance.getSoliderItem(img);
					UIAtlas atlas = item.DefenderAtlas;
					spriteAdviser.atlas = atlas;
					Utils.SetActive(spriteAdviser.transform.parent.gameObject, true);
					if (WWWManager.instance.Used && (img != 30001))
					{
						loadAdviserTexture(item.Name);
					}
				}
			}
			
			if (response.__isset.plunder_resource && response.Plunder_resource.Count>0)
			{
				// The first resource reuses the template row. Each further resource gets a clone
				// of items[0] under the grid, so 3 resources leave items with 3 entries and the
				// grid is repositioned.
				SetPlunderItemInfo(response.Plunder_resource[0], items[0]);
				for ( int i = 1; i < response.Plunder_resource.Count; i++ ) 
				{
					GameObject go = Utils.getInst(gridResourse.gameObject, items[0].gameObject);
					PlunderResourseItem item = go.GetComponent<PlunderResourseItem>();
					SetPlunderItemInfo(response.Plunder_resource[i], item);
					items.Add(item);
				}
				if(items.Count>1) gridResourse.Reposition();
			}
		}
	}
	


	private string attack_tip1 = "驱逐";
	private string attack_tip2 = "攻击";
	private string zhanLing_tip = "(被&占领,[ffffff]%[-]后撤离!)";
	private string chetuiTip = "敌人已撤退";

	/// <summary>
	/// Names of bundles loaded through WWWManager; removeAsset releases them when the viewer is
	/// destroyed.
	/// </summary>
	private List<string> bundleNames = new List<string>();
	
	private void loadAdviserTexture(string resName)
	{
		StartCoroutine(loadLocalTexture(resName));
	}
	
	private void loadDefaultTexture(string resName)
	{
		// Fallback path under Resources, used when the bundle download fails.
		string resPath = "Solider/JunShi/" + resName;
		
		spriteAdviser.atlas.spriteMaterial.mainTexture = Utils.LoadTextureAsResource(resPath);
		
		setSprite(0, false);
	}
	
	private void removeAsset()
	{
		if (bundleNames.Count > 0)
		{
			for (int i = 0, size = bundleNames.Count; i < size; ++i)
			{
				WWWManager.instance.Remove(bundleNames[i]);
			}
			
			bundleNames.Clear();
		}
	}

	/// <summary>
	/// Hides the adviser sprite while "&lt;resName&gt;.unity3d" downloads. On success, it records
	/// the bundle for later release and puts the bundle's main asset on the atlas material. On an
	/// error, it drops the WWWManager entry and loads the texture from Resources instead. In both
	/// cases the sprite is shown again at the end.
	/// </summary>
	IEnumerator loadLocalTexture(string resName)
	{
		Utils.SetActive(spriteAdviser.gameObject, false);
		
		string bundleName = resName + ".unity3d";
		
		WWW w = WWWManager.instance.Get(bundleName);
		
		yield return w;
		
		if (string.IsNullOrEmpty(w.error))
		{
			bundleNames.Add(bundleName);
		
			spriteAdviser.atlas.spriteMaterial.mainTexture = w.assetBundle.mainAsset as Texture2D;
			
			setSprite(0, false);
		}
		else
		{
			WWWManager.instance.Remove(bundleName);
			
			loadDefaultTexture(resName);
		}
		
		Utils.SetActive(spriteAdviser.gameObject, true);
	}
	
	/// <summary>
	/// Sets the sprite to the atlas entry at position frame; callers pass 0, which is the first
	/// sprite in spriteList.
	/// </summary>
	private void setSprite(int frame, bool isRand)
	{
		Vector3 new_scale = spriteAdviser.transform.localScale;

		List<UIAtlas.Sprite> items = spriteAdviser.atlas.spriteList;
		List<string> names = new List<string>();
		foreach(UIAtlas.Sprite item in items)
		{
			names.Add(item.name);
		}

		spriteAdviser.spriteName = names.ToArray()[frame];
	}
	
	/// <summary>
	/// Type is 1-based in SOURCE_NAME and SOURCE_ICON. Only the first two characters of the name
	/// are shown, so each name needs at least two characters. Type 11 with Num 0 is shown as "???".
	/// </summary>
	private void SetPlunderItemInfo(ResourceResponse resourse, PlunderResourseItem item)
	{		
		string num = Utils.convertData(resourse.Num);
		if(resourse.Type==11 && resourse.Num == 0){
			num = "???";
		}
		item.SetResourseInfo(num, Param.SOURCE_NAME[resourse.Type-1].Substring(0,2), Param.SOURCE_ICON[resourse.Type-1]);
	}

	/// <summary>
	/// Index of the banner fire prefab on display; -1 until the first inspire value reaches a
	/// threshold.
	/// </summary>
	private int currentFireGrade = -1;
	public void UpdatePlayerProperty (Property p, object value)
	{
		if (p == Property.fight_capacity)
		{
			playerMe.setFightCapacity(System.Convert.ToString(value));
    	}
		else if (p == Property.plunder_inspire)
		{
			// grade ends up as the last index whose threshold v reaches. With thresholds {10, 30,
			// 60} and v = 35, grade is 1. With v = 5, no threshold is reached, so grade stays -1
			// and the fire is left unchanged.
			int v = System.Convert.ToInt32(value);
			int grade = -1;
			for(int i=0;i<RuleManager.instance.bannerFireGrade.Length;++i)
			{
				if(v >= RuleManager.instance.bannerFireGrade[i])
				{
					grade = i;
				}
			}
			if(grade>-1 && currentFireGrade!=grade)
			{
				// 更新文火
				currentFireGrade = grade;
				if(objFire != null)
				{
					// DestroyImmediate removes the old fire before the new prefab is created under
					// tranBannerFire.
					GameObject.DestroyImmediate(objFire);
					objFire = null;
				}
				objFire = Utils.getInst(tranBannerFire.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.PLUNDER_FIRE1+currentFireGrade));
			}
			
			labelAddFight.text = Utils.replace(fight_tip, fight_key, System.Convert.ToString(value));
		}
		else if (p == Property.plunder_inspire_exploit)
		{
			int v = System.Convert.ToInt32(value);
			// The exploit and gold costs share labelXiaoHao, so whichever positive value arrived
			// last is shown; zero or negative values leave the label unchanged.
			if(v>0)labelXiaoHao.text = Utils.replace(guwu_tip, fight_key, "" + v);
		}
		else if (p == Property.plunder_inspire_gold)
		{
			int v = System.Convert.ToInt32(value);
			if(v>0)labelXiaoHao.text = Utils.replace(guwu_tip2, fight_key, "" + v);
		}
	}
}
