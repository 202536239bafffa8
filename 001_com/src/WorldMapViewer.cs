/*
 * Draws the world conquest map. Each ConquerMapItem before the current map is coloured as occupied
 * and later ones stay locked. The current map gets a sliding unlock texture, plus, in the static
 * state, a pulsing highlight and the fighting marker. Drawing waits until both _OnStart and
 * setFocus have run, and whichever comes second triggers checkOccupyAnim. PlayerManager supplies
 * 1-based map ids, progress fractions and a direction. An animation id of -1 draws the static
 * state; otherwise the unlock texture tweens from the old progress to the new, and afterAnim
 * redraws the static state and clears the animation data.
 */
using UnityEngine;
using com.think.data.cache.player;

public class WorldMapViewer : SceneViewer {
	public UIDraggablePanel draggablePanel;
	public ConquerMapItem[] conquerMaps;
	public UITexture textureUnlock;
	public Transform fightingRoot;
	private bool isStarted;
	private bool isFocus;
	private bool isPlayAnim;
	
	public override void setFocus(){
		base.setFocus ();
		isFocus=true;
		if (isStarted&&!isPlayAnim) {
			checkOccupyAnim();
		}
	}
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		foreach (ConquerMapItem cm in conquerMaps) {
			cm.IsConquer=false;
			cm.Scene=this;
		}
		isStarted=true;
		if(isFocus&&!isPlayAnim){
			checkOccupyAnim();
		}
		// Forces the drag bounds to 2048 by 1024 centred on the origin, replacing whatever bounds
		// the panel had.
		Bounds bounds=draggablePanel.bounds;
		Vector3 v3=bounds.size;
		v3.x=2048;
		v3.y=1024;
		bounds.size=v3;
		bounds.center=Vector3.zero;
		draggablePanel.bounds=bounds;
		if (PlayerManager.instance.WorldAnimationMapId==-1) {
			//无动画
			if(PlayerManager.instance.WorldCurrentMapId>0&&PlayerManager.instance.WorldCurrentMapId<conquerMaps.Length+1){
				// Ids are 1-based, so only 1 to conquerMaps.Length are recentred; for example, id
				// 3 centres conquerMaps[2].
				UICenter.Recenter(conquerMaps[PlayerManager.instance.WorldCurrentMapId-1].gameObject,false);
			}
		}else{
			//有动画逻辑
			if(PlayerManager.instance.WorldAnimationMapId>0&&PlayerManager.instance.WorldAnimationMapId<conquerMaps.Length+1){
				UICenter.Recenter(conquerMaps[PlayerManager.instance.WorldAnimationMapId-1].gameObject,false);
			}
		}
	}
	
	protected override void _OnEable ()
	{
		SceneManager.Instance.PlaySound(4,true);
		base._OnEable();
	}
	
	public override void OnBack ()
	{
		base.OnBack ();
		this.SceneManager.BackScene ();
	}
	
	private void checkOccupyAnim () {
		if (PlayerManager.instance.WorldAnimationMapId == -1) {
			//无动画
			unlockMap (PlayerManager.instance.WorldCurrentMapId, 0, PlayerManager.instance.WorldCurrentPresent, PlayerManager.instance.WorldCurrentDirection, false);
		} else {
			//有动画逻辑
			unlockMap (PlayerManager.instance.WorldAnimationMapId,PlayerManager.instance.WorldAnimationPresentFrom,PlayerManager.instance.WorldAnimationPresentTo,PlayerManager.instance.WorldAnimationDirection, true);
		}
	}
	
	private void unlockMap (int  mapId, float persentFrom, float persentTo, int direction, bool  isAnim) {
		// Converts the 1-based id to an array index; an id of 0 gives -1, so no map is current and
		// every map is locked.
		int currentMap = mapId - 1;	
		for (int i=0,j=conquerMaps.Length; i<j; i++) {
			UITexture texture = conquerMaps [i].textureBackground;
			if (i < currentMap) {
				//已解锁
				texture.color = occupiedColor;
				texture.transform.localPosition = positionCustom;
				conquerMaps [i].SetLockState = LockState.UnLock;
			} else if (i == currentMap) {
				//进行中的
				texture.transform.localPosition = positionCurrent;
				//计算变化外圆的大小，以计算出半径距离
				Vector3 scale = texture.transform.localScale;
				// The diagonal of the map texture's scale, so that 3 by 4 gives 5; the square
				// unlock texture is made that wide.
				float distance = (float)System.Math.Sqrt (scale.x * scale.x + scale.y * scale.y);
				//设定变化贴图的大小
				Vector3 scaleUnlock = new Vector3 (distance, distance, 1);
				scaleUnlock.z = 1;
				textureUnlock.transform.localScale = scaleUnlock;
				//设定变化贴图的父控件为当前，注意此时不能设置localPosition的对象为未解锁贴图的对象，否则位置一致
				//为避免错位，一律使用朝0，0点移动。
				textureUnlock.transform.parent = texture.transform.parent;
				//根据扇形角度，对应变换贴图位置，旋转，设定起始时的位置
				if (isAnim) {
					// At progress 0 the unlock texture sits just outside the map along the
					// direction, with its edge touching the map's edge, and each unit of progress
					// moves it one map width inward. For example, with map width 4 and unlock
					// width 6, r is 5 and progress 0.5 gives distance 3.
					float r = texture.transform.localScale.x / 2f + textureUnlock.transform.localScale.x / 2f;
					float distanceFrom = r - texture.transform.localScale.x * persentFrom;
					float distanceTo = r - texture.transform.localScale.x * persentTo;
					Vector3 positionFrom = getUnlockTexturePosition (distanceFrom, direction);
					Vector3 positionTo = getUnlockTexturePosition (distanceTo, direction);
					textureUnlock.transform.localPosition = positionFrom;
					Utils.SetActive (textureUnlock.gameObject, true);
					TweenPosition tp = textureUnlock.GetComponent<TweenPosition> ();
					// Any previous tween is destroyed and a new one is added, so the animation
					// starts from positionFrom with fresh settings.
					if (tp != null) {
						DestroyImmediate (tp);
					}
					tp = textureUnlock.gameObject.gameObject.AddComponent<TweenPosition> (); 
					tp.from = positionFrom;
					tp.to = positionTo;
					tp.duration = 2f;
					tp.eventReceiver = gameObject;
					tp.callWhenFinished = "afterAnim";
					conquerMaps [i].SetLockState = LockState.Wait;
				} else {
					//没动画直接设置位置
					float r = texture.transform.localScale.x / 2f + textureUnlock.transform.localScale.x / 2f - texture.transform.localScale.x * persentTo;
					textureUnlock.transform.localPosition = getUnlockTexturePosition (r, direction);
					Utils.SetActive (textureUnlock.gameObject, true);
					fightingRoot.parent=texture.transform.parent;
					fightingRoot.localPosition=Vector3.zero;
					Utils.SetActive(fightingRoot.gameObject,true);
					TweenColor tc=texture.gameObject.GetComponent<TweenColor>();
					// The 0.2-second ping-pong darkening of 0.1 per channel is added only once per
					// texture, so repeated redraws do not stack tweens.
					if(tc==null){
						Color colorOld=texture.color;
						Color colorTo=new Color(colorOld.r-0.1f,colorOld.g-0.1f,colorOld.b-0.1f);
						tc=texture.gameObject.AddComponent<TweenColor>();
						tc.from=colorOld;
						tc.to=colorTo;
						tc.duration=0.2f;
						tc.style=UITweener.Style.PingPong;
					}
					conquerMaps [i].SetLockState = LockState.Current;
				}
			} else {
				//未解锁
				texture.transform.localPosition = positionCustom;
				conquerMaps [i].SetLockState = LockState.Lock;
			}
		}
	}
	
	/// <summary>
	/// Redraws the static state from the current ids, then clears the animation state and recentres
	/// on the current map, this time without the false argument used in _OnStart.
	/// </summary>
	private void afterAnim () {
		//异步加载问题，可能造成动画流程缺失。
		//动画后，将状态临时修改为无动画状态再次加载，否则不变。
		unlockMap (PlayerManager.instance.WorldCurrentMapId, 0, PlayerManager.instance.WorldCurrentPresent, PlayerManager.instance.WorldCurrentDirection, false);
		PlayerManager.instance.resetWorldAnimationState();
		if(PlayerManager.instance.WorldCurrentMapId>0&&PlayerManager.instance.WorldCurrentMapId<conquerMaps.Length+1){
			UICenter.Recenter(conquerMaps[PlayerManager.instance.WorldCurrentMapId-1].gameObject);
		}
	}
	
	/// <summary>
	/// Rotates (distance, 0, 0) by direction degrees about z, so 90 gives (0, distance); a z of
	/// 0.25 places the texture between the 0.2 and 0.3 depths below.
	/// </summary>
	private Vector3 getUnlockTexturePosition (float distance, int direction) {
		Quaternion q = Quaternion.Euler (0, 0, direction);
		Vector3 pos = q * new Vector3 (distance, 0, 0);
		pos.z = 0.25f;
		return pos;
	}
	
	/// <summary>
	/// Depth offsets for the non-current and current map textures.
	/// </summary>
	private readonly Vector3 positionCustom=new Vector3(0, 0, 0.2f);
	private readonly Vector3 positionCurrent=new Vector3(0, 0, 0.3f);
	private Color occupiedColor=new Color(250f/255,160f/255,180f/255,1);
	
	
	private void OnGoConquer () {
		SceneManager.Instance.AddLockScene (50110, 0);	
	}
	
	/// <summary>
	/// Only the current map opens an expedition; higher ids show a not-yet-unlocked tip and lower
	/// ones an already-conquered tip.
	/// </summary>
	private void OnSelectionMap(int index){
		if(index==PlayerManager.instance.WorldCurrentMapId){
			RequestFactory.SendExpeditionRequest(0,index,null);
			SceneManager.Instance.loadScene(60088);
		}else if(index>PlayerManager.instance.WorldCurrentMapId){
			SceneManager.Instance.AddTips("地图尚未解锁");
		}else{
			SceneManager.Instance.AddTips("已征服");
		}
	}
}
