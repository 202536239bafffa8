/*
 * Shows one adviser's details from an ArmyAdviserResponse. Setting Response runs Init, which fills
 * the name and up to seven skill slots and then branches on State. State 0 builds one row per
 * condition and sets up the get button. Any other state shows the description and a portrait,
 * which a coroutine loads from an asset bundle and falls back to a resource texture if that fails.
 * Bundle names that load are kept until _OnDestroy releases them. OnGet and OnFight send adviser
 * requests through RequestFactory, and OnFight also switches State between 1 and 2 locally and
 * redraws.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using com.think.data.cache.player;
using com.think.messages;
using com.think.data;
using com.think.manager.solider;

public class AdviserInfomationView : SceneViewer
{
	public AdviserSkillItem[] skills;
	public UILabel labelName;
	public UITable tableCondition;
	public UIButtonMessage buttonGet;
	public GameObject prefabConditionItem;
	public UILabel labelDesc;
	public UISprite spriteLook;
	public UIButtonEventScript buttonFight; 	
	public Adviser3Item AdviserItem{get;set;}
	/// <summary>
	/// In dialog mode the get button is always shown and doubles as a close button. Outside dialog
	/// mode it only appears when the conditions are met.
	/// </summary>
	public bool isDialog;
	
	private ArmyAdviserResponse response;
	
	/// <summary>
	/// Holds the bundles loaded by loadLocalTexture so removeAsset can hand them back to
	/// WWWManager.
	/// </summary>
	private List<string>   bundleNames  = new List<string>();
	
	/// <summary>
	/// Assigning the response redraws the view at once, so the serialized references must already
	/// be wired.
	/// </summary>
	public ArmyAdviserResponse Response{
		set{
			response = value;
			Init();
		}
	}
		
	
	#region -- 初始化

    protected override void _OnDestroy()
    {
        removeAsset();
        base._OnDestroy();
    }

	private void Init()
	{
		if(labelName){
			labelName.text = response.Name;
		}

		if(skills!=null && skills.Length>0){
			// Fills at most min(SkillList.Count, 7) slots, so skills must hold at least that many
			// entries.
			for(int i = 0; i < response.SkillList.Count && i < 7; i++){
				skills[i].Response = response.SkillList[i];
			}
		}
		
		if(response.State == 0){
			if(response.ConditionList!=null){
				for(int i = 0, length = response.ConditionList.Count; i < length; i++){
					ArmyAdviserConditionResponse condition = response.ConditionList[i];
					// Each condition gets a new row under the table. Reposition runs once after
					// all rows exist so the layout is computed a single time.
					GameObject itemObject = Utils.getInst(tableCondition.gameObject, prefabConditionItem);
					AdviserConditionItem itemView = itemObject.GetComponent<AdviserConditionItem>();
					itemView.ParentView = this;
					itemView.Response = condition;
				}
				tableCondition.Reposition();
			}
			
			// In dialog mode the label switches between an invite caption and a close caption, and
			// OnGet checks the same condition before it sends anything.
			if(!isDialog){
				if(Adviser3View.isValidCondition(response)){
					Utils.SetActive(buttonGet.gameObject, true);
				}else{
					Utils.SetActive(buttonGet.gameObject, false);
				}
			}else{
				Utils.SetActive(buttonGet.gameObject, true);
				UILabel buttonLabel = buttonGet.GetComponentInChildren<UILabel>();
				if(buttonLabel){
					if(Adviser3View.isValidCondition(response)){
						buttonLabel.text = "诚心邀请";
					}else{
						buttonLabel.text = "关闭";
					}
				}
			}
			
			if(labelDesc){
				Utils.SetActive(labelDesc.transform.parent.parent.gameObject, false);
			}
			
			if(tableCondition){
				Utils.SetActive(tableCondition.transform.parent.gameObject, true);
			}
		}else{
			labelDesc.text = response.Description;
			
			// Portrait ids outside 30001–30019 fall back to 30001. For example, 30025 becomes
			// 30001 and 30005 is kept.
			short image = (short)response.Image;
			if(image < 30001 || image > 30019){
				image = 30001;
			}
			SoliderItem soliderItem = SoliderManager.instance.getSoliderItem(image);
			spriteLook.atlas = soliderItem.AttackerAtlas;
			// The bundle is only fetched when WWWManager is in use and the id is not the fallback.
			// Otherwise the atlas from the soldier item is used as is.
			if(WWWManager.instance.Used && image != 30001){
				loadAdviserTexture(soliderItem.Name);
			}
			
			Utils.SetActive(tableCondition.transform.parent.gameObject, false);
			Utils.SetActive(labelDesc.transform.parent.parent.gameObject, true);
		}
	}

    private void loadAdviserTexture(string resName)
    {
        StartCoroutine(loadLocalTexture(resName));
    }

    private void loadDefaultTexture(string resName)
    {
        string path = "Solider/JunShi/" + resName;
        spriteLook.atlas.spriteMaterial.mainTexture = Utils.LoadTextureAsResource(path);
        setSprite(0, false);
    }

    /// <summary>
    /// Releases every recorded bundle and clears the list, so a second call does nothing.
    /// </summary>
    private void removeAsset()
    {
        if(bundleNames.Count > 0)
        {
            for(int i = 0, count = bundleNames.Count; i < count; i++){
                WWWManager.instance.Remove(bundleNames[i]);
            }
            bundleNames.Clear();
        }
    }

    /// <summary>
    /// Hides the sprite while the bundle downloads. On success it records the bundle and swaps the
    /// atlas texture. On error it drops the failed entry and loads the resource texture. The sprite
    /// is shown again in both cases.
    /// </summary>
    IEnumerator loadLocalTexture(string resName)
    {
        Utils.SetActive(spriteLook.gameObject, false);
        string bundleName = resName + ".unity3d";
        WWW www = WWWManager.instance.Get(bundleName);
        yield return www;
        if(string.IsNullOrEmpty(www.error))
        {
            bundleNames.Add(bundleName);
            spriteLook.atlas.spriteMaterial.mainTexture = www.assetBundle.mainAsset as Texture2D;
            setSprite(0, false);
        }
        else
        {
            WWWManager.instance.Remove(bundleName);
            loadDefaultTexture(resName);
        }
        Utils.SetActive(spriteLook.gameObject, true);
    }

    /// <summary>
    /// Collects the atlas sprite names in order and selects the one at frame, so frame 0 is the
    /// first sprite. An atlas with no sprites makes the index throw.
    /// </summary>
    private void setSprite(int frame, bool isRand)
    {
        Vector3 scale = spriteLook.transform.localScale;
        List<UIAtlas.Sprite> textures = spriteLook.atlas.spriteList;
        List<string> names = new List<string>();
        foreach (UIAtlas.Sprite sp in textures)
        {
            names.Add(sp.name);
        }
        spriteLook.spriteName = names.ToArray()[frame];
    }
	#endregion
	
	#region -- 

	/// <summary>
	/// Request type 1 is only sent when the conditions hold, and the view closes either way.
	/// </summary>
	void OnGet()
	{
		if(isDialog){
			if(Adviser3View.isValidCondition(response)){
				RequestFactory.sendArmyAdviserRequest(1, response.Id);	
				OnBack();
			}else{
				OnBack();
			}
		}else{
			RequestFactory.sendArmyAdviserRequest(1, response.Id);
			OnBack();
		}
	}
	
	/// <summary>
	/// State 1 sends request 2 and becomes 2. Any other state sends request 3 and becomes 1. Init
	/// then redraws through the non-zero branch.
	/// </summary>
	void OnFight()
	{
		if(response.State == 1)
		{
			RequestFactory.sendArmyAdviserRequest(2, response.Id);
			response.State = 2;
			Init();
		}
		else
		{
			RequestFactory.sendArmyAdviserRequest(3, response.Id);
			response.State = 1;
			Init();
		}
		
		rewriteAdviserView();
	}
	#endregion
	
	
	
	private void rewriteAdviserView()
	{
	}
	
}
