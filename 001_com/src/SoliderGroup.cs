/*
 * Drives one unit on the battle view: a squad of soldier children with HP, anger and buffer
 * displays, or, when isAdviser is set, a single general sprite animated from an atlas whose
 * texture is loaded at run time. Assigning Information builds the visuals and must come after
 * soliderConfig, isEnemy and isAdviser are set. FightQueue then calls SetFightAction and assigns
 * Harm, and Update steps a frame counter on a timer scaled by FightQueue.speedRate, reporting each
 * step back through CallbackActionFrame. Damage and healing from Harm adjust hp and then remove or
 * revive soldier children in proportion to the remaining HP.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.think.data;
using com.think.manager.solider;
using com.think.messages;
using System;
using com.think.data.prefab;


/// <summary>
/// 小队对象。包含此小队上是否装了小兵，是否装上了武器，之行要执行的命令。
/// </summary>
public class SoliderGroup : MonoBehaviour
{
	/// <summary>
	/// Chooses between the two modes: false builds soldier children, the icon or flag and the bars,
	/// while true animates only the general sprite through setSprite and takes its texture from a
	/// bundle or a Resources fallback.
	/// </summary>
	public bool isAdviser;
	
	public UILabel labelName;
	
	public UISlider spriteBarHp;
	
	public UISlider spriteBarAnger;
	
	public UITexture spriteIcon;
	
	/// <summary>
	/// activeIcon and activeFlag toggle these two so that only one of them is visible at a time.
	/// </summary>
	public GameObject parentFlag, parentIcon;
	
	public UILabel labelDamageHp;
	
	public UILabel labelSkill;
	
	/// <summary>
	/// Active only while AngerValue is at or above 100.
	/// </summary>
	public GameObject objFire;
	
	/// <summary>
	/// Holds the single effect object made by the BufferId setter; it is destroyed when BufferId
	/// changes again or when Activation runs.
	/// </summary>
	private GameObject bufferRoot;
	
	public UISprite spriteAnger;
	
	/// <summary>
	/// Shows the sprite that AttackEffect picks from sns.
	/// </summary>
	public UISprite spriteDamageType;
	
	/// <summary>
	/// Slot transforms indexed by the 1-based positions in soliderConfig.Position, so position 3
	/// uses element 2.
	/// </summary>
	public Transform[] gameObjectSolider;
	
	/// <summary>
	/// Carries the UISprite that setSprite animates; loadLocalTexture hides it while a bundle is
	/// being downloaded.
	/// </summary>
	public Transform gameObjectGeneral;
	
	/// <summary>
	/// Parent for the object created by GeneralEffectType.
	/// </summary>
	public Transform tranShadow;

	public Transform[] tranSoliders;
	
	/// <summary>
	/// 用于显示武将图片
	/// </summary>
	public Transform tranGeneral;
	
	/// <summary>
	/// Only elements 0 to 2 are used, as icons for the first three buffer ids.
	/// </summary>
	public UISprite[] spriteBufferIcon;
	/// <summary>
	/// 武将放大得到hs
	/// </summary>
	private Vector3 cachedLocalScaleGeneral;

    private Vector3 cachedLocalScaleSolider;
	/// <summary>
	/// 用于缓存武将动画贴图集全部sprirte的名称
	/// </summary>
	private string[] spriteNameGeneral;
	/// <summary>
	/// 用于缓存小队动画贴图集全部sprirte的名称
	/// </summary>
	private string[] spriteNameSolider;

    /// <summary>
    /// Set from the defender or attacker atlas of soliderItem; the load paths replace the
    /// mainTexture of its material.
    /// </summary>
    public UIAtlas atlasGeneral { get; set; }
	
	/// <summary>
	/// Write-only; setSprite overwrites spriteNameGeneral with the atlas sprite names when it first
	/// assigns the atlas.
	/// </summary>
	public string[] SpriteNameGeneral {
		set {
			spriteNameGeneral = value;
		}
	}
	
	public string[] SpriteNameSolider {
		set {
			spriteNameSolider = value;
		}
	}
	
	/// <summary>
	/// Owning view; Update does nothing while it is null, and Harm, Update and OnDisableGeneral all
	/// call into it.
	/// </summary>
	public FightView FightQueue { get; set; }

	public Transform beAttackPosition { get; set; }

	public Transform moveStartPosition { get; set; }

	public Transform moveEndPosition { get; set; }

    public byte Key_Index { get; set; }
	
	/// <summary>
	/// 小队在地方队列位置序号
	/// </summary>
	/// <value>
	/// The group index.
	/// </value>
	private int groupIndex = 0;
	/// <summary>
	/// 用在判断是否是小队的领袖或是某一个武将
	/// </summary>
	private bool mIsLeader = false;

	public int GroupIndex {
		get {
			return groupIndex;
		}
		set {
			groupIndex = value;
		}
	}

    public bool IsLeader
    {
		get {
			return mIsLeader;
		}
		set {
			mIsLeader = value;
		}
	}
	
	private bool mUseSkill = false;
	
	private string skillName = null;
	
	/// <summary>
	/// When true, finishing the Fight frames leaves isFightActionOver false, and it becomes true
	/// only when OnEndAttackSkill runs after beginAttackerSkill.
	/// </summary>
	public bool UseSkill{
		set {
			mUseSkill = value;
		}
	}
	
	/// <summary>
	/// Used once: at the end of the Fight frames it is shown on labelSkill and then cleared to
	/// null.
	/// </summary>
	public string SkillName{
		set{
			skillName = value;
		}
	}
	
	public UISprite spriteIconBackground;
	
	private bool mHideSoliderUI = false;
	
	/// <summary>
	/// Acts only when the value changes and reads information.Icon, so Information must already be
	/// assigned for a non-adviser unit.
	/// </summary>
	public bool hideSoliderUI{
		set{
			if(mHideSoliderUI != value){
				mHideSoliderUI = value;
				if(!isAdviser){
					if(!mHideSoliderUI && (information.Icon > 0 || mIsLeader)){
						activeIcon();
						
					}else{
						activeFlag();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// 武将信息
	/// </summary>
	private FightFriendDataResponse information;

	public FightFriendDataResponse Information {
		get {
			return information;
		}
		set {
			// The non-adviser branch reads soliderConfig in loadSoliders, so soliderConfig must be
			// assigned before this setter runs.
			information = value;
			if(!isAdviser){
				loadSoliders();
				// A positive Icon or leadership shows the portrait unless the UI is hidden;
				// otherwise the flag is shown.
				if(!mHideSoliderUI && (information.Icon > 0 || mIsLeader)){
					activeIcon();
				}else{
					//用于显示小队左上角的战旗
					activeFlag();
				}
				labelName.text = information.Role_name;
				
				if(information.Category_type > 0){
					spriteIconBackground.color = Color_.GetTraitColor(information.Category_type);
				}
				
				// GeneralEffectType ignores a repeated value, so assigning the same positive type
				// again keeps the existing effect.
				if(information.Ordnance_type > 0)
					GeneralEffectType = information.Ordnance_type;
				
				// An Hp of 0 means full health; with Hp 0 and MaxHp 500, hp becomes 500 and the
				// bar 1.0. Ratios above 1, such as 600 / 500, are capped at 1.0.
				hp = information.Hp;
				if(hp == 0)hp = information.MaxHp;
				float pHp = (float)hp / (float)information.MaxHp;
				spriteBarHp.sliderValue = pHp < 1.0f ? pHp : 1.0f;
				AngerValue = information.Dander;
				
			}else{
				//当前激活的主将形象，如果是攻击方显示攻击方的主将
				short mImage = information.Image;
				// Image values outside this range are replaced by the lower bound before the
				// lookup.
				if(mImage < 30001 || mImage > 30019){
					mImage = 30001;
				}
				SoliderItem soliderItem = SoliderManager.instance.getSoliderItem (mImage) ;
			    
			    soliderConfig = soliderItem;
				
				// isEnemy has to be set before Information, because it picks the defender or the
				// attacker atlas.
				if(isEnemy){
					atlasGeneral = soliderItem.DefenderAtlas;
				}else{
					atlasGeneral = soliderItem.AttackerAtlas;
				}
			    
			    // When WWWManager is in use, every image other than the default one is fetched as
			    // a bundle; otherwise a bundle is fetched only when the atlas has no texture yet.
			    if(WWWManager.instance.Used && mImage != 30001){
					loadAdviserTexture(soliderItem.Name);
				}else{
					if(atlasGeneral.spriteMaterial.mainTexture == null){
					  loadAdviserTexture(soliderItem.Name);
				    }
				}

			    // The cached position is where dodges return to, where moveToAttack tweens from
			    // and where back2 snaps back to.
			    mCachePosition = transform.localPosition;
			}
			// For a non-adviser unit setSprite returns at once, so this call only affects the
			// adviser sprite.
			setSprite(0, false);
		}
	}

    public SoliderItem soliderConfig { get; set; }
	
	void OnDestroy(){
		// Hands every bundle fetched by loadLocalTexture back to WWWManager.
		removeAsset();
	}
	
	void loadAdviserTexture(string resName){
	   	StartCoroutine(loadLocalTexture (resName));
	}
	
	void loadDefaultTexture(string resName){
		// Fallback used when the bundle download fails: the texture is loaded from Resources under
		// Solider/JunShi and frame 0 is shown again.
		string spriteTexture = "Solider/JunShi/" + resName;
		atlasGeneral.spriteMaterial.mainTexture = Utils.LoadTextureAsResource(spriteTexture);
		
		setSprite(0, false);
	}
	
	List<string> bundleNames = new List<string>();
	/// <summary>
	/// Removes each recorded bundle name from WWWManager and clears the list, so a second call does
	/// nothing.
	/// </summary>
	void removeAsset(){
		if(bundleNames.Count > 0){
		    for (int i=0,j=bundleNames.Count; i<j; i++) {
				WWWManager.instance.Remove (bundleNames[i]);
			}
		    bundleNames.Clear();
		}
	}
	
	IEnumerator loadLocalTexture(string resName){
		
		// The general stays hidden until a texture is applied, whether the download succeeds or
		// falls back.
		Utils.SetActive(gameObjectGeneral.gameObject, false);
		
		string bundleName = resName + ".unity3d";
		WWW w = WWWManager.instance.Get (bundleName);
		yield return w;
		// On success the name is recorded so that OnDestroy releases it. On error the manager
		// entry is removed at once and the Resources texture is used.
		if (String.IsNullOrEmpty(w.error)) {
			bundleNames.Add(bundleName);
			atlasGeneral.spriteMaterial.mainTexture = w.assetBundle.mainAsset as Texture2D;
			setSprite(0, false);
		} else {      
			WWWManager.instance.Remove(bundleName);
			loadDefaultTexture(resName);
		}
		Utils.SetActive(gameObjectGeneral.gameObject, true);
	}
	
	/// <summary>
	/// Filled by loadSoliders; its Count acts as the full soldier total in the HP ratio used by
	/// minus and addition, and SetFightAction pushes animation states to every entry.
	/// </summary>
	List<SigleSoliderItem> soliders = new List<SigleSoliderItem>();
	
	
	void loadSoliders(){
		
		//小队上各个位置的小兵按照顺序激活
		foreach (byte key in soliderConfig.Position) {
			// Each Position entry is a 1-based slot number; every slot gets one soldier built from
			// soliderConfig.Image.
			soliders.Add(loadSoliderItem(gameObjectSolider[key - 1], soliderConfig.Image, isEnemy));
		}
	}

	/// <summary>
	/// Builds the prefab id from digit characters of idName: the first digit times 10000 plus the
	/// fifth digit. With "21x05" the id is 2 * 10000 + 5 = 20005, so
	/// "Prefabs/component/fight/20005" is loaded. idName needs at least five characters, and
	/// Convert.ToInt32 throws FormatException when either used character is not a digit.
	/// </summary>
	public static SigleSoliderItem loadSoliderItem(Transform root, string idName, bool isEnemy){
		int componentId = 0;
		char[] charns = idName.ToCharArray();
		int n1 = System.Convert.ToInt32(string.Empty + charns[0]);
		componentId += n1 * 10000;
		
		int n2 = System.Convert.ToInt32(string.Empty + charns[4]);
		componentId += n2;
		
		int n3 = System.Convert.ToInt32(string.Empty + charns[2]);
		
		string resPath = "Prefabs/component/fight/" + componentId;
		
		// The soldier is instantiated under the slot, its image name is set before changeImage
		// runs, and IsEnemy is only ever switched on here.
		GameObject soliderObject = Utils.getInst(root.gameObject, Resources.Load(resPath));
		SigleSoliderItem soliderItem = soliderObject.GetComponent<SigleSoliderItem>();
		soliderItem.ImageName = idName;
		if(isEnemy) soliderItem.IsEnemy = true;
		soliderItem.changeImage();
		return soliderItem;
	}
	
	public float useSkillWaitTime = 0.8f;
	
	/// <summary>
	/// 获取武将势力表示颜色
	/// </summary>
	/// <returns>
	/// The category color.
	/// </returns>
	/// <param name='categoryType'>
	/// Category type.
	/// </param>
	public Color getCategoryColor(byte categoryType){
		
		switch(categoryType){
			case 1:
				return new Color (0.5098f, 1f, 0f, 0.5882f);
			case 2:
				return new Color (0.2352f, 1f, 0.8823f, 0.5882f);
			case 3:
				return new Color (1f, 0f, 0f, 0.5882f);
			case 4:
			    return new Color (0.8823f, 0.3921f, 0.8823f, 0.5882f);
			case 5:
			    return new Color (0.8627f, 1f, 0f, 0.5882f);
		}
		
		return Color.white;
	}
	
	void activeIcon(){
		Utils.SetActive(parentFlag, false);
		// The material is created only once, so later Icon changes keep the first portrait. The
		// texture comes from Resources under "Look/" plus the Icon number.
		if(spriteIcon.material == null){
			UnityEngine.Object icon = Resources.Load("Look/" + information.Icon);
			Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
			mat.mainTexture = icon as Texture;
			spriteIcon.material = mat;
		}
		Utils.SetActive(parentIcon, true);
	}
	
	void activeFlag(){
		Utils.SetActive(parentIcon, false);
		Utils.SetActive(parentFlag, true);
	}
	
	/// <summary>
	/// Seconds between animation steps, scaled by FightQueue.speedRate; 0.08 at a rate of 2 gives
	/// one step every 0.16 s.
	/// </summary>
	public float duration = 0.080f;
	
	private Vector3 mCachePosition;
	
	public Vector3 CachePosition{
		set{
			mCachePosition = value;
		}
	}
	
	/// <summary>
	/// Cleared on entering Fight; set when the Fight frames end without a skill, or by
	/// OnEndAttackSkill.
	/// </summary>
	private bool isFightActionOver = false;
	
	public bool IsFightActionOver{
		get { return isFightActionOver; }
		set { isFightActionOver = value; }
	}
	
	private bool isNeedMove = false;
	
	public bool IsNeedMove{
		get{ return isNeedMove; }
		set{ isNeedMove = value; }
	}
	
	private bool isMoved = false;
	
	public bool IsMoved{
		get{ return isMoved; }
		set{ isMoved = value; }
	}
	
	/// <summary>
	/// Target of the tween made in moveToAttack.
	/// </summary>
	public Vector3 MoveTargetPosition { get; set; }
	
	private HarmTargetResponse harm;

	public HarmTargetResponse Harm {
		get {
			return harm;
		}
		set {
			// DamageHp runs first and may start BeAttack; AttackEffect is set last, so a dodge
			// type replaces that action with Dodge.
			harm = value;
			DamageHp = harm.DamageHp;
			// The buffer list is applied only when the response flags it as set, so an absent list
			// keeps the current buffers.
			if(harm.__isset.bufferList){
			  BufferIdList = harm.BufferList;
			}
			
			// Anger is taken from TargetDander only when FightQueue says this unit is not the
			// attacker.
			if(!FightQueue.isAttacker(Information.Role_instance_id))
			  AngerValue = harm.TargetDander;
			
			AttackEffect = harm.DamageType;
		}
	}
	
	private byte attackEffect = 0;
	
	/// <summary>
	/// 0 does nothing; 1 also starts Dodge. Any positive value shows sns[value - 1], so 1 to 4 are
	/// the values it can show.
	/// </summary>
	public byte AttackEffect{
		get{ return attackEffect; }
		set{ 
			attackEffect = value; 
			switch(attackEffect){
				case 0:
					break;
				case 1: //闪避
					SetFightAction(FightAction.Dodge);
					break;
			}
			
			showAttackEffect();
		}
	}
	
	string[] sns = new string[]{"10049", "10050", "10052", "10048"};
	
	void showAttackEffect(){
		if(attackEffect > 0){
			spriteDamageType.spriteName = sns[attackEffect - 1];
			Utils.SetActive(spriteDamageType.gameObject, true);
		}
	}
	
	private int hp;
	private int damageHp = 0;
	
	bool isHarmActionOver = true;
	
	bool isBloodAnimPlayOver = true;
	
	bool isSkillHarmPlayOver = true;
	
	/// <summary>
	/// Zero is ignored. A negative value is damage and a positive value is healing; both change hp
	/// at once. E.g. hp 400, value -100, MaxHp 500 gives hp 300, bar 0.6, a red "-100" and the
	/// BeAttack action. Soldier removal waits for doDamage at the end of BeAttack, while healing
	/// revives soldiers at once through addition.
	/// </summary>
	public int DamageHp{
		get{ return damageHp; }
		set{ 
			damageHp = value;
		    if(damageHp != 0){
				// isBloodAnimPlayOver stays false until OnDisableHp runs, and it holds
				// IsHarmActionOver false in the meantime.
				isBloodAnimPlayOver = false;
				hp += damageHp;
				float pHp = (float)hp / (float)information.MaxHp;
				spriteBarHp.sliderValue = pHp < 1.0f ? pHp : 1.0f;
				
				AddAttribute(string.Empty + damageHp, damageHp > 0);
				if(damageHp < 0){
				    SetFightAction(FightAction.BeAttack);
				}else if(damageHp > 0){
				   addition();    
				}
			}
		}
	}

    /// <summary>
    /// Green for a gain and red for a loss; the label is activated before its text is set.
    /// </summary>
    public void AddAttribute(string mes, bool isAdd){
		if(isAdd){
		    labelDamageHp.color = Color_.GetColor(49, 255, 49);
		}else{
			labelDamageHp.color = Color_.GetColor(255, 49, 49);
		}
		Utils.SetActive(labelDamageHp.gameObject, true);	
		labelDamageHp.text = mes;
	}

	private void addDamageHp(int damageHp){
		if(damageHp > 0){
		  labelDamageHp.color = Color_.GetColor(49, 255, 49);
		  Utils.SetActive(labelDamageHp.gameObject, true);
		  labelDamageHp.text = Convert.ToString(damageHp);
		}else if(damageHp < 0){
			int times = Utils.GetRand(3, 6);
			int extraHp = damageHp / times;
		    for(int i = 0; i <= times; ++i){
		    	GameObject labelObject = UnityEngine.Object.Instantiate(labelDamageHp.gameObject) as GameObject;
			    labelObject.transform.parent = labelDamageHp.transform.parent;
			    UILabel comLabel = labelObject.GetComponent<UILabel>();
			    comLabel.text = Convert.ToString(extraHp);
			    Utils.SetActive(labelObject, true);
		    }
		}
	}
	
	void doDamage(){
		// Runs from Update when BeAttack reaches its last frame, so soldiers fall only after the
		// hit animation.
		if(damageHp != 0 && damageHp < 0){
		    minus();
		}
	}
	
	void minus(){
	    // fn is the number of soldiers the current HP supports. With 9 soldiers and hp 250 of 500,
	    // fn is 4.5; 9 visible soldiers give (int)(9 - 4.5) = 4 deaths in the last branch.
	    float fn = (float)hp * (float)soliders.Count / (float)information.MaxHp;
		// At zero HP every visible soldier gets a death animation, and the unit disables itself
		// 0.6 s later, just after the 0.5 s animations end.
		if(fn <= 0.0f){
			fn = 0;
			foreach(SigleSoliderItem solider in soliders){
			   if(Utils.IsActive(solider.gameObject, true)){
			      // Any earlier death component on the slot is destroyed first, so a slot never
			      // runs two of them.
			      SoliderDeadAnimation soliderDeda= (solider.transform.parent as Transform).GetComponent<SoliderDeadAnimation>();
			      if(soliderDeda != null){
				      GameObject.DestroyImmediate(soliderDeda);
			      }
			      soliderDeda = (solider.transform.parent).gameObject.AddComponent<SoliderDeadAnimation>();
			      soliderDeda.target = solider.gameObject;
			      soliderDeda.tick = 0.1f;
			      soliderDeda.duration = 0.5f;
				   soliderDeda.OnStart();
			   }
			}
			Invoke("OnDisableGeneral", 0.6f); 
		}else if(fn > 0.0f && fn <= 1.0f){
			List<SigleSoliderItem> soliderList = new List<SigleSoliderItem>();
			foreach(SigleSoliderItem solider in soliders){
			   if(Utils.IsActive(solider.gameObject, true)){
			      soliderList.Add(solider);
			   }
			}
			int index = rand.Next() % soliderList.Count;
		    for(int i = 0, j = soliderList.Count; i < j; ++i){
				if(i != index){
			    SoliderDeadAnimation soliderDeda = (soliderList[i].transform.parent).GetComponent<SoliderDeadAnimation>();
			    if(soliderDeda != null){
				    GameObject.DestroyImmediate(soliderDeda);
			    }
			    soliderDeda = (soliderList[i].transform.parent).gameObject.AddComponent<SoliderDeadAnimation>();
			    soliderDeda.target = soliderList[i].gameObject;
			    soliderDeda.tick = 0.1f;
			    soliderDeda.duration = 0.5f;
				soliderDeda.OnStart();
				}
			}
		}else{
			List<SigleSoliderItem> soliderList = new List<SigleSoliderItem>();
			foreach(SigleSoliderItem solider in soliders){
			   if(Utils.IsActive(solider.gameObject, true)){
			      soliderList.Add(solider);
			   }
			}
			// When fn already equals the visible count, nothing changes.
			if(!Mathf.Approximately(fn, (float)soliderList.Count)){
			    int forCount = (int)(soliderList.Count - fn);
			    if(forCount > 0){
			        for(int i = 0; i < forCount; ++i){
						int index = rand.Next() % soliderList.Count;
			            SoliderDeadAnimation soliderDeda = (soliderList[index].transform.parent).GetComponent<SoliderDeadAnimation>();
			            if(soliderDeda != null){
				            GameObject.DestroyImmediate(soliderDeda);
			            }
			            soliderDeda = (soliderList[index].transform.parent).gameObject.AddComponent<SoliderDeadAnimation>();
			            soliderDeda.target = soliderList[index].gameObject;
			            soliderDeda.tick = 0.1f;
			            soliderDeda.duration = 0.5f;
				        soliderDeda.OnStart();
				
			        }
			    }
			}
			soliderList.Clear();
		}
	}

	/// <summary>
	/// 治疗大兵
	/// </summary>
	void addition(){
		float fn = (float)hp * (float)soliders.Count / (float)information.MaxHp;
		if(fn >= 9.0f){
			fn = 9;
			foreach(SigleSoliderItem solider in soliders){
			   Utils.SetActive(solider.gameObject, true);
			}
		}else{
			List<SigleSoliderItem> soliderList = new List<SigleSoliderItem>();
			List<SigleSoliderItem> soliderList2 = new List<SigleSoliderItem>();
			foreach(SigleSoliderItem solider in soliders){
			   if(Utils.IsActive(solider.gameObject)){
			      soliderList.Add(solider);
			   }else{
				  soliderList2.Add(solider); 
			   }
			}
			int forCount = (int)(fn - soliderList.Count);
			if(forCount > 0){
			   for(int i = 0; i < forCount && soliderList2.Count > 0; ++i){
					int index = rand.Next() % soliderList2.Count;
					Utils.SetActive(soliderList2[index].gameObject, true);
					soliderList2.RemoveAt(index);
			   }
			}
			soliderList.Clear();
			soliderList2.Clear();
		}
	}
	
	void OnDisableGeneral(){
		// The leader's death makes FightQueue kill all defenders before this unit deactivates
		// itself.
		if(mIsLeader){
			FightQueue.KillAllDefenders();
		}
		Utils.SetActive(gameObject, false);
	}
	
	/// <summary>
	/// 杀死自己
	/// </summary>
	public void killSelf(){
		SetFightAction(FightAction.BeAttack);
		hp = 0;
		minus();
	}
	
	/// <summary>
	/// Picks the defender atlas, sets IsEnemy on the soldiers and reverses the direction of the
	/// dodge shift.
	/// </summary>
	public bool isEnemy = false;
	
		
	/// <summary>
	/// Maps buffer id to its effect object; it is null whenever there are no buffers.
	/// </summary>
	Dictionary<int, GameObject> mBuffers;
	
	/// <summary>
	/// A null or empty list destroys every effect and hides the icons. Otherwise the effects are
	/// synced to the list: with {2,5} shown and [5,8] given, 2 is destroyed, 8 is created, icons
	/// show "5" and "8", and the third slot is hidden. A repeated id creates one effect but fills
	/// two icon slots.
	/// </summary>
	public List<int> BufferIdList{
		set {
			List<int> bufferIds = value;
			if(bufferIds == null || bufferIds.Count == 0){
			    if(mBuffers != null){
				    foreach(GameObject buffer in mBuffers.Values){
				        Utils.SetActive(buffer, false);
				        GameObject.Destroy(buffer);
				    }
				    mBuffers.Clear();
				    mBuffers = null;
				
				    foreach(UISprite sp in spriteBufferIcon){
					    Utils.SetActive(sp.gameObject, false);
				    }
			    }
			}else if(bufferIds != null && bufferIds.Count > 0){
				if(mBuffers == null){
					mBuffers = new Dictionary<int, GameObject>(5);
				}
				List<int> removeBufferIds = new List<int>();
				foreach(int key in mBuffers.Keys){
					bool isExist = false;
					for(int i = 0, j = bufferIds.Count; i < j; ++i){
						if(bufferIds[i] == key){
							isExist = true;
							break;
						}
					}
					if(!isExist){
						removeBufferIds.Add (key);
					}
				}
				if(removeBufferIds.Count > 0){
					foreach(int key in removeBufferIds){
						GameObject obj = mBuffers[key];
						Utils.SetActive(obj, false);
						GameObject.Destroy(obj);
						mBuffers.Remove (key);
					}
				}
				
				for(int i = 0, j = bufferIds.Count; i < j; ++i){
					int id = bufferIds[i];
					bool isExist = false;
					foreach(int key in mBuffers.Keys){
						if(key == id){
							isExist = true;
							break;
						}
					}
					if(!isExist){
					  createBuffer(id);
					}
				}
				
				// At most three icons are shown, named after the ids, and unused slots are hidden.
				for(int i = 0, j = bufferIds.Count; i < j && i < 3; ++i){
				   spriteBufferIcon[i].spriteName = Convert.ToString(bufferIds[i]);
				   Utils.SetActive(spriteBufferIcon[i].gameObject, true);
				}
				if(bufferIds.Count < 3){
					for(int i = bufferIds.Count; i < 3; ++i){
						Utils.SetActive(spriteBufferIcon[i].gameObject, false);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// 给武将身上添加增益光环
	/// </summary>
	/// <param name="bufferId">
	/// Buffer identifier.
	/// </param>
	void createBuffer(int bufferId){
		int configId = 30000 + bufferId;
		PrefabComponentManager.ComponentConfigItem componentConfigItem = PrefabComponentManager.instance.GetPrefabComponentConfig(configId);
		GameObject bufferObject =  UnityEngine.Object.Instantiate(Resources.Load(componentConfigItem.Path)) as GameObject;
		bufferObject.transform.parent = this.transform;
		bufferObject.transform.localPosition = Vector3.zero;
		bufferObject.transform.localRotation = Quaternion.identity;
		bufferObject.transform.localScale = Vector3.one;
		mBuffers.Add(bufferId, bufferObject);
	}
	
	/// <summary>
	/// Does the same cleanup as assigning an empty BufferIdList.
	/// </summary>
	public void releaseBuffer(){
		if(mBuffers != null){
				    foreach(GameObject buffer in mBuffers.Values){
				        Utils.SetActive(buffer, false);
				        GameObject.Destroy(buffer);
				    }
				    mBuffers.Clear();
				    mBuffers = null;
				
				    foreach(UISprite sp in spriteBufferIcon){
					    Utils.SetActive(sp.gameObject, false);
				    }
			    }
	}
	
	private byte bufferId = 0;
	
	/// <summary>
	/// byte.MaxValue destroys the current effect, 0 leaves it unchanged, and any other value
	/// replaces it with the prefab for 30000 plus the id.
	/// </summary>
	public byte BufferId{ 
	   get { return bufferId; }
	   set { 
		    bufferId = value;
		   if(bufferId < 0 || bufferId == byte.MaxValue){
		       if(bufferRoot != null){
			       GameObject.Destroy(bufferRoot);
		       }
		   }else if(bufferId > 0){
		     if(bufferRoot){
			     GameObject.Destroy(bufferRoot);
		     }
		  
		     int configId = 30000 + bufferId;
		     PrefabComponentManager.ComponentConfigItem componentConfigItem = PrefabComponentManager.instance.GetPrefabComponentConfig(configId);
		     GameObject bufferObject =  UnityEngine.Object.Instantiate(Resources.Load(componentConfigItem.Path)) as GameObject;
		     bufferObject.transform.parent = this.transform;
		     bufferObject.transform.localPosition = Vector3.zero;
		     bufferObject.transform.localRotation = Quaternion.identity;
		     bufferObject.transform.localScale = Vector3.one;
			   bufferRoot = bufferObject;
		   }
	   }
	}
	
	private short angerValue = 0;
	
	/// <summary>
	/// 100 counts as full: 50 gives a bar of 0.5, while 120 gives a full bar and shows objFire.
	/// </summary>
	public short AngerValue{
		get{ return angerValue; }
		set{ 
			angerValue = value;
			float pHp = angerValue / 100.00f;
			spriteBarAnger.sliderValue = pHp < 1.0f ? pHp : 1.0f;
			
			Utils.SetActive(objFire, pHp >= 1.0f);
		}
	}
	
	/// <summary>
	/// True only when the hit or dodge frames, the blood display and any target skill have all
	/// finished.
	/// </summary>
	public bool IsHarmActionOver{
		get{ return isHarmActionOver && isBloodAnimPlayOver && isSkillHarmPlayOver; }
	}
	
	/// <summary>
	/// Keeps IsHarmActionOver false for the given number of seconds.
	/// </summary>
	public void beginTargetSkill(float skillDestroyTime){
		isSkillHarmPlayOver = false;
		Invoke("OnEndTargetSkill", skillDestroyTime);
	}
	
	void OnEndTargetSkill(){
		isSkillHarmPlayOver = true;
	}
	
	void OnDisableHp(){
		
		isBloodAnimPlayOver = true;
	}
	
	public bool isMoveToAttack(){
		// False for units whose config holds position, or while bufferId is 7.
		return !soliderConfig.IsHold && bufferId != 7;
	}
	
	public void beginAttackerSkill(float skillDurationTime){
		Invoke("OnEndAttackSkill", skillDurationTime);
	}
	
	void OnEndAttackSkill(){
		isFightActionOver = true;
	}
	
    System.Random rand = new System.Random();
	
	int frame = 0;
	
	float last = 0f;
	
	/// <summary>
	/// At most one step runs per frame, and only when the scaled interval has passed. Fight ends on
	/// frame 8 for squads and on frame 3 for advisers. BeAttack starts at frame 8, so it reports
	/// frames 9 to 11 and ends on frame 12.
	/// </summary>
	void Update () {
		if(FightQueue != null && Time.time > last + duration * FightQueue.speedRate){
		  last = Time.time;
		  switch(currentAction){
		    case FightAction.Stand:
			   break;
		    case FightAction.Move:
			   break;
		    case FightAction.Fight:
			  if(!isAdviser){
				frame++;
				if(frame >= 8){
					if(!mUseSkill){
					  isFightActionOver = true;
					}
					if(!String.IsNullOrEmpty(skillName)){
						Utils.SetActive(labelSkill.gameObject, true);
					   labelSkill.text = skillName;
					   labelSkill.gameObject.animation.Play("ShowSkill");
					   skillName = null;
					}
					// The end is reported before Stand resets frame to 0, so the view receives the
					// final frame count.
					FightQueue.CallbackActionFrame(FightAction.Fight_End, frame, true);
					SetFightAction(FightAction.Stand);
				}else{
					FightQueue.CallbackActionFrame(FightAction.Fight, frame, true);
					setSprite(frame, true);
				}
			  }else{
					frame++;
				if(frame >= 3){
					if(!mUseSkill){
					  isFightActionOver = true;
					}
					if(!String.IsNullOrEmpty(skillName)){
						Utils.SetActive(labelSkill.gameObject, true);
					   labelSkill.text = skillName;
					   labelSkill.gameObject.animation.Play("ShowSkill");
					   skillName = null;
					}
					FightQueue.CallbackActionFrame(FightAction.Fight_End, frame, true);
					SetFightAction(FightAction.Stand);
				}else{
					FightQueue.CallbackActionFrame(FightAction.Fight, frame, true);
					setSprite(frame, true); 
				}
			  }
			   break;
		    case FightAction.BeAttack:
			   frame++;
			   if(frame >= 12){
				  FightQueue.CallbackActionFrame(FightAction.BeAttack_End, frame, false);
				  doDamage();
				  isHarmActionOver = true;
				  SetFightAction(FightAction.Stand);
			   }else{
				  FightQueue.CallbackActionFrame(FightAction.BeAttack, frame, false);
				  setSprite(frame, false);
			   }
			   break;
		    case FightAction.Dodge:
			   // dodegOffset ends the dodge when it reaches dodgeOffsetMax. dodgeBackFrame is not
			   // reset when a dodge starts, so its count carries over, and the unit shifts only on
			   // steps where it has passed dodgeBackFrameMax.
			   dodegOffset++;
			   if(dodegOffset >= dodgeOffsetMax){
				  transform.localPosition = mCachePosition;
				  // A dodge reports BeAttack_End, as a hit does, after the unit snaps back to its
				  // cached position.
				  FightQueue.CallbackActionFrame(FightAction.BeAttack_End, frame, false);
				  isHarmActionOver = true;
				  SetFightAction(FightAction.Stand);
			   }else if(dodgeBackFrame++ >= dodgeBackFrameMax){
				  dodgeBackFrame = 0;
				  if(isEnemy){
				     gameObject.transform.localPosition = new Vector3(transform.localPosition.x + dodgeXOffset, transform.localPosition.y + dodgeYOffset, transform.localPosition.z);
				  }else{
					 gameObject.transform.localPosition = new Vector3(transform.localPosition.x - dodgeXOffset, transform.localPosition.y - dodgeYOffset, transform.localPosition.z);
				  }
			   }
			   break;
		  }
		}
	}

	/// <summary>
	/// Works only for advisers. The first call assigns atlasGeneral and caches the atlas sprite
	/// names in atlas order; frame then indexes that array.
	/// </summary>
	private void setSprite(int frame, bool isRand)
    {
        if (!isAdviser)
        {
            return;
        }
        UISprite generalSprite = gameObjectGeneral.GetComponent<UISprite>();
        if (generalSprite.atlas == null)
        {
            cachedLocalScaleGeneral = gameObjectGeneral.transform.localScale;
            generalSprite.atlas = atlasGeneral;
            List<UIAtlas.Sprite> spriteList = generalSprite.atlas.spriteList;
            List<string> spriteNames = new List<string>();
            foreach (UIAtlas.Sprite sprite in spriteList)
            {
                spriteNames.Add(sprite.name);
            }
            spriteNameGeneral = spriteNames.ToArray();
            gameObjectGeneral.transform.localScale = cachedLocalScaleGeneral;
        }
        generalSprite.spriteName = spriteNameGeneral[frame];
        if (!isAdviser)
        {
            generalSprite.MakePixelPerfect();
            Vector3 scale = gameObjectGeneral.transform.localScale;
            scale *= 1.71875f;
            gameObjectGeneral.transform.localScale = scale;
            Vector3 position = tranGeneral.localPosition;
            if (isEnemy)
            {
                position.z = 0.4f;
            }
            gameObjectGeneral.transform.localPosition = position;
        }
    }
	
	
	/// <summary>
	/// Read by Update on every step and changed only through SetFightAction.
	/// </summary>
	FightAction currentAction;
	
	int dodgeBackFrame = 0;
	public int dodgeBackFrameMax = 10;
	
	int dodegOffset = 0;
	public int dodgeOffsetMax = 5;
	
	public float dodgeXOffset = 2.0f;
	public float dodgeYOffset = 2.0f;
	
	public int frameRandom = 6;
	
    /// <summary>
    /// Sets the action and the starting frame that Update counts from. Stand clears all soldier
    /// states; Fight clears isFightActionOver and tweens only when isNeedMove is set; BeAttack
    /// starts at 8 so the hit lasts four steps; Move always tweens; Dodge resets dodegOffset.
    /// </summary>
    public void SetFightAction(FightAction action)
    {
        FightAction tempAction;
        currentAction = tempAction = action;
        switch (tempAction)
        {
            case FightAction.Stand:
                frame = 0;
                setSprite(frame, false);
                foreach (SigleSoliderItem item in soliders)
                {
                    item.setState("Run", false);
                    item.setState("Attack", false);
                    item.setState("Attacked", false);
                }
                break;
            case FightAction.Fight:
                isFightActionOver = false;
                frame = 0;
                setSprite(frame, false);
                if (isNeedMove)
                {
                    moveToAttack();
                }
                foreach (SigleSoliderItem item in soliders)
                {
                    item.setState("Attack", true);
                }
                break;
            case FightAction.BeAttack:
                isHarmActionOver = false;
                frame = 8;
                setSprite(frame, false);
                foreach (SigleSoliderItem item in soliders)
                {
                    item.setState("Attacked", true);
                }
                break;
            case FightAction.Move:
                frame = 1;
                setSprite(frame, false);
                foreach (SigleSoliderItem item in soliders)
                {
                    item.setState("Run", true);
                }
                moveToAttack();
                break;
            case FightAction.Dodge:
                frame = 1;
                dodegOffset = 0;
                foreach (SigleSoliderItem item in soliders)
                {
                    item.setState("Attacked", true);
                }
                isHarmActionOver = false;
                setSprite(frame, false);
                break;
        }
    }
	
	/// <summary>
	/// Adds a new TweenPosition from the cached position to MoveTargetPosition over 0.1 s;
	/// EndMoveToAttack removes it, and the unit stays at the target until backToPosition.
	/// </summary>
	void moveToAttack(){
		isMoved = true;
		TweenPosition tweenPosition = gameObject.AddComponent<TweenPosition>();
		tweenPosition.from = mCachePosition;
		tweenPosition.to = MoveTargetPosition;
		tweenPosition.duration = 0.1f;
		tweenPosition.method = UITweener.Method.EaseOut;
		tweenPosition.eventReceiver = gameObject;
		tweenPosition.callWhenFinished = "EndMoveToAttack";
	}
	
	/// <summary>
	/// Resets the unit for reuse: it shows the unit, the general and every slot, hides the anger
	/// sprite and damage label, and destroys bufferRoot.
	/// </summary>
	public void Activation(){
		Utils.SetActive (this.gameObject, true);
		Utils.SetActive (gameObjectGeneral.gameObject, true);
		foreach(Transform solider in gameObjectSolider){
			Utils.SetActive (solider.gameObject, true);
		}
		Utils.SetActive (spriteAnger.gameObject, false);
		if(bufferRoot){
			GameObject.Destroy (bufferRoot);
		}
		Utils.SetActive (labelDamageHp.gameObject, false);
		Utils.SetActive (spriteAnger.gameObject, false);
	}
	
	void EndMoveToAttack(){
		TweenPosition tweenPosition = GetComponent<TweenPosition>();
		if(tweenPosition){
			GameObject.DestroyImmediate(tweenPosition);
		}
	}
	
	public void backToPosition(){
		// After 0.15 s, back2 snaps the unit to its cached position and clears isMoved.
		Invoke("back2", 0.15f);
	}
	
	void back2(){
		isMoved = false;
		transform.localPosition = mCachePosition;
	}
	
	void EndEnterIn(TweenPosition tp){
		SetFightAction(FightAction.Stand);
	}
	
	GameObject objEffect;
	
	/// <summary>
	/// Starts at 254 so that the first real type counts as a change.
	/// </summary>
	private byte generalEffectType = 254;
	
	public byte GeneralEffectType{
		set{
			if(generalEffectType != value){
				generalEffectType = value;
				if(objEffect != null){
					Utils.SetActive(objEffect.gameObject, false);
					GameObject.DestroyImmediate(objEffect);
					objEffect = null;
				}
				 // The prefab id is Param.WEIPAI_EFFECT plus the type minus one, so type 1 uses
				 // WEIPAI_EFFECT itself; a null prefab leaves no effect in place.
				 UnityEngine.Object effect = PrefabComponentManager.instance.GetPrefabComponent(Param.WEIPAI_EFFECT + generalEffectType - 1);
			   if(effect != null){
			     objEffect = Utils.getInst(tranShadow.gameObject, effect);
			   }
			}
		}
	}
	
}
