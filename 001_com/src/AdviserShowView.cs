/*
 * Plays an adviser reveal. Setting Response sets the name and portrait and starts the scale and
 * alpha tweens. When EndScale runs, it shows the name and types the description one character
 * every 0.08 s after a 0.2 s wait. When typing ends, the buttons slide in, and once the last slide
 * finishes a highlight repeats on the fight button until a button handler cancels it. OnToFight
 * removes scene 60225 and calls ParentItem.ToFight before closing.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;

public class AdviserShowView : SceneViewer
{
	public UITexture textureLook;
	public UILabel labelName;
	public UILabel labelDesc;
	public TweenScale twScale;
	public TweenAlpha[] talphas;
	public GameObject parentName;
	public Adviser3Item ParentItem{get;set;}
	
	public GameObject buttonNextTime;
	public GameObject buttonFight;
	
	private int descIndex;
	/// <summary>
	/// When true, only the fight button appears, in the lower position. Otherwise the fight and
	/// next-time buttons both appear.
	/// </summary>
	public bool mIsFirstAdviser = false;
	
	private ArmyAdviserResponse response;
	
	public bool IsFirstAdviser
	{
		set{mIsFirstAdviser = value;}
	}
	
	public ArmyAdviserResponse Response{
		set{
			response = value;
			Init();
		}
	}
	
	protected override void _OnStart()
	{
		base._OnStart();
	}
	
	private void test()
	{
		ArmyAdviserResponse responseTest = new ArmyAdviserResponse();
		responseTest.Name = "诸葛亮";
		responseTest.IconID = 14517;
		responseTest.Description = "我啊客户端付款就阿红的空间符合卡号东方尽快哈尽快答复哈大家换房间卡的话客户端发空间啊";
		Response = responseTest;
	}
	
	private void Init()
	{
		labelName.text = response.Name;
		
		Material meterial = new Material(Shader.Find("Unlit/Transparent Colored"));
		Texture2D texture = Utils.LoadTextureAsResource("guide/" + response.IconID) as Texture2D;
		meterial.mainTexture = texture;
		textureLook.material = meterial;
		
		twScale.Play(true);
		foreach(TweenAlpha twAlpha in talphas)
		{
			twAlpha.Play(true);
		}
	}
	
	private void EndScale()
	{
		Utils.SetActive(parentName, true);
		Utils.SetActive(labelDesc.gameObject, true);
		descIndex = 0;
		InvokeRepeating("TickDesc", 0.2f, 0.08f);
	}
	
	private void TickDesc()
	{
		// The index is incremented before the substring is taken, so the first tick shows one
		// character. For a 10-character description, tick 10 shows the full text, stops the repeat
		// and shows the buttons. An empty description stops on the first tick with empty text.
		descIndex ++;
		if(descIndex >= response.Description.Length){
			descIndex = response.Description.Length;
			CancelInvoke("TickDesc");
			showButton();
		}
		labelDesc.text = response.Description.Substring(0, descIndex);
	}
	
	private void showButton()
	{
		if(mIsFirstAdviser){
			Utils.SetActive(buttonFight, true);
			// A new TweenPosition is added on each call and slides the button from x 465 to 265.
			TweenPosition tpFight = buttonFight.AddComponent<TweenPosition>();
			tpFight.from = new Vector3(465, -188, 0);
			tpFight.to = new Vector3(265, -188, 0);
			tpFight.method = UITweener.Method.BounceIn;
			tpFight.duration = 0.5f;
			tpFight.eventReceiver = this.gameObject;
			tpFight.callWhenFinished = "EndPosition";
		}else{
			Utils.SetActive(buttonFight, true);
			TweenPosition tpFight = buttonFight.AddComponent<TweenPosition>();
			tpFight.method = UITweener.Method.BounceIn;
			tpFight.from = new Vector3(465, -120, 0);
			tpFight.to = new Vector3(265, -120, 0);
			tpFight.duration = 0.5f;
			
			Utils.SetActive(buttonNextTime, true);
			TweenPosition tpNext = buttonNextTime.AddComponent<TweenPosition>();
			tpNext.method = UITweener.Method.BounceIn;
			tpNext.from = new Vector3(465, -188, 0);
			tpNext.to = new Vector3(265, -188, 0);
			// The next-time button starts 0.4 s later, and only its tween reports completion, so
			// the highlight waits for the later button to land.
			tpNext.delay = 0.4f;
			tpNext.duration = 0.5f;
			tpNext.eventReceiver = this.gameObject;
			tpNext.callWhenFinished = "EndPosition";
		}
	}
	
	private void EndPosition()
	{
		// The first highlight comes after 1 s and then repeats every 2 s.
		InvokeRepeating("showTag", 1.0f, 2.0f);
	}
	
	private void showTag()
	{
		SceneManager.Instance.createHighLight(10000, buttonFight.transform, 1, 0, 0.8f);
	}
	
	private void OnToFight()
	{
		// The repeating highlight is stopped before leaving, because it targets buttonFight.
		CancelInvoke("showTag");
		SceneManager.Instance.RemoveSceneId(60225);
		SceneManager.Instance.RemoveScene(60225);
		if(ParentItem!=null)
			ParentItem.ToFight();
		OnBack();
	}
	
	private void OnNextTime()
	{
		CancelInvoke("showTag");
		OnBack();
	}
}
