/*
 * Builds and drives the dungeon world map. loadScene reads a MapItem once and creates the
 * background, the city markers and the point groups. The Response setter then pairs cities with
 * the models in GameCache.dungeonMapResponse by position. On start the view uses the cached map
 * response or asks for one; on destroy it clears that cache and its lists, so the next open
 * requests fresh data. Guidance hints either consume a matching city that has a reward resource or
 * show a repeating hint.
 */
using System;
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.game.map;
using com.think.manager.dialog;
using com.think.messages;
using UnityEngine;

public class DungeonViewer : SceneViewer {
	public UIDraggablePanel draggablePanel;
	public UILabel labelDungeonName;
	public UITexture backgroundTexture;
	public GameObject parentBackground;
	public GameObject parentCity;
	public GameObject parentPoint;
	/// <summary>
	/// Ensures loadScene runs once per view, so repeated Response assignments don't create markers
	/// twice.
	/// </summary>
	private bool isLoadScene = false;
	private List<DungeonCity> cities;
	private List<DungeonPoints> points;

	protected override void _OnStart ()
	{
		base._OnStart ();
		SceneManager.Instance.PlaySound (3, true);
		// A cached map is applied directly; otherwise a request is sent and its answer is expected
		// through Response.
		if (GameCache.dungeonMapResponse == null) {
			RequestFactory.sendDungeonRequest (0, 0, 0, 0, false, 0);
		} else {
			Response = GameCache.dungeonMapResponse;
		}
	}

	protected override void _OnDestroy ()
	{
		// Clearing the cache makes the next _OnStart request the map again.
		GameCache.dungeonMapResponse = null;
		if (cities != null) {
			cities.Clear ();
			cities = null;
		}
		if (points != null) {
			points.Clear ();
			points = null;
		}
		base._OnDestroy ();
	}

	/// <summary>
	/// Reads GameCache.dungeonMapResponse, not the assigned value, so the cache must hold the map
	/// before this is set. Cities and models are paired by index; surplus cities are hidden and the
	/// last fightable one is centered. Example: 5 cities and 3 models with models 0 and 1
	/// fightable: cities 3 and 4 are hidden and city 1 is centered.
	/// </summary>
	public DungeonMapResponse Response {
		set {
			labelDungeonName.text = GameCache.dungeonMapResponse.CurrentDungeoNname;
			if (!isLoadScene) {
				isLoadScene = true;
				loadScene (GameCache.dungeonMapResponse.CurrentDungeonId);
			}
			DungeonCity tempCity = null;
			int mLen = GameCache.dungeonMapResponse.DungeonModelResponseList.Count;
			// cities is built by loadScene, which the first assignment triggers above.
			int tLen = cities.Count;
			for (int i=0;i<tLen;i++) {
				if (i<mLen) {
					cities [i].Response = GameCache.dungeonMapResponse.DungeonModelResponseList [i];
					if (cities [i].Response.IsCanFight) {
						tempCity = cities [i];
					}
				} else {
					Utils.SetActive (cities [i].gameObject, false);
				}
			}
			if (tempCity != null) {
				UICenter.Recenter (tempCity.gameObject);
			}
		}
	}

	/// <summary>
	/// Replaces the model of the city with the same DungeonMapID and centers on it; an unmatched id
	/// changes nothing.
	/// </summary>
	public DungeonModelResponse DungeonModelResponse {
		set {
			DungeonModelResponse response = value;
			foreach (DungeonCity dc in cities) {
				if (dc.Response.DungeonMapID == response.DungeonMapID) {
					dc.Response = response;
					UICenter.Recenter (dc.gameObject);
					break;
				}
			}
		}
	}

	#region 任务引导

	/// <summary>
	/// Only active cities with a resource are checked. A match is shown, removed from cities and
	/// destroyed, and its model is also removed from the cached map so a later Response assignment
	/// doesn't pair it again.
	/// </summary>
	protected override void SetViewTips (UIHintListResponse response)
	{
		UIHintListResponse mResponse = response;
		bool isFind = false;
		foreach (DungeonCity dc in cities) {
			if (Utils.IsActive (dc.gameObject)) {
				if (dc.Response.Resource != null && dc.Response.DungeonMapID == mResponse.Award_id) {
					cities.Remove (dc);
					isFind = true;
					DialogManager.instance.SSS (DialogType.SSS, dc.Response.Resource);
					Utils.SetActive (dc.gameObject, false);
					UnityEngine.Object.Destroy (dc.gameObject);
					Invoke ("endTipToConquer", 2.2f);
					if (GameCache.dungeonMapResponse != null) {
						foreach (DungeonModelResponse mr in GameCache.dungeonMapResponse.DungeonModelResponseList) {
							if (mr.DungeonMapID == dc.Response.DungeonMapID && mr.DungeonId == dc.Response.DungeonId) {
								GameCache.dungeonMapResponse.DungeonModelResponseList.Remove (mr);
								break;
							}
						}
					}
					// The break is needed after cities.Remove, because continuing the foreach over
					// a changed list would throw.
					break;
				}
			}
		}
		
		if (!isFind) {
			__listHit = mResponse.UiHintList;
			InvokeRepeating ("AddViewHitTips", 0.2f, 0.6f);
		}
	}

    [SerializeField]
    public GameObject objItemTipMParnt;

	protected override void AddViewHitTips ()
	{
        AddViewTips(objItemTipMParnt);
	}
	
	private void endTipToConquer ()
	{
		SceneManager.Instance.AddLockScene (50110, 0);
	}

	#endregion

	private void loadScene (int mapId)
	{
		MapItem mapItem = MapLoader.load (mapId);
		if (mapItem != null) {
			// Copying the material keeps the texture change off the shared material.
			Material mBackgroundMaterial = new Material (backgroundTexture.material);
			Texture mBackgroundtexture = Resources.Load ("pve/background/" + mapItem.background_texture_name) as Texture;
			mBackgroundMaterial.mainTexture = mBackgroundtexture;
			backgroundTexture.material = mBackgroundMaterial;
			Vector3 vector3 = backgroundTexture.transform.localScale;
			// The background is scaled to the map width and height.
			vector3.x = mapItem.map_width;
			vector3.y = mapItem.map_height;
			backgroundTexture.transform.localScale = vector3;
			if (mapItem.backgrounds != null) {
				GameObject atlasGameObject = Resources.Load ("pve/atlas/" + mapItem.background_atlas_name) as GameObject;
				UIAtlas uIAtlas = atlasGameObject.GetComponent<UIAtlas> ();
				string sname = "background";
				Type[] components = {
					typeof(UISprite)
				};
				foreach (MapItem.Sprite sprite in mapItem.backgrounds) {
					GameObject background = new GameObject (sname, components);
					// Same layer as this view, so the sprites render with the rest of its UI.
					background.layer = this.gameObject.layer;
					background.transform.parent = parentBackground.transform;
					UISprite mSprite = background.GetComponent<UISprite> ();
					mSprite.atlas = uIAtlas;
					mSprite.spriteName = sprite.sprite_name;
					mSprite.depth = sprite.depth;
					Color color = new Color (sprite.color_r, sprite.color_g, sprite.color_b, sprite.color_a);
					mSprite.color = color;
					vector3 = background.transform.localPosition;
					vector3.x = sprite.position_x;
					vector3.y = sprite.position_y;
					vector3.z = sprite.position_z;
					background.transform.localPosition = vector3;
					vector3 = background.transform.localScale;
					vector3.x = sprite.scale_x;
					vector3.y = sprite.scale_y;
					vector3.z = sprite.scale_z;
					background.transform.localScale = vector3;
					Quaternion quaternion = background.transform.localRotation;
					quaternion.x = sprite.rotation_x;
					quaternion.y = sprite.rotation_y;
					quaternion.z = sprite.rotation_z;
					quaternion.w = sprite.rotation_w;
					background.transform.localRotation = quaternion;
				}
			}
			// Created whenever mapItem loads, even with no city entries, so Response can count it.
			cities = new List<DungeonCity> ();
			UnityEngine.Object cityPrefab = Resources.Load ("pve/prefab/DungeonCity");
			if (mapItem.cities != null)
			foreach (MapItem.City city in mapItem.cities) {
				GameObject go = Utils.getInst (parentCity, cityPrefab);
				vector3 = go.transform.localPosition;
				vector3.x = city.position_x;
				vector3.y = city.position_y;
				vector3.z = city.position_z;
				go.transform.localPosition = vector3;
				DungeonCity dungeonCity = go.GetComponent<DungeonCity> ();
				dungeonCity.spriteBackground.spriteName = city.sprite_name;
				dungeonCity.spriteBackground.MakePixelPerfect ();
				dungeonCity.Index = city.index;
				if (dungeonCity.spriteFlag != null) {
					vector3 = dungeonCity.spriteFlag.transform.localPosition;
					vector3.x = city.flag_position_x;
					vector3.y = city.flag_position_y;
					vector3.z = city.flag_position_z;
					dungeonCity.spriteFlag.transform.localPosition = vector3;
				}
				cities.Add (dungeonCity);
			}
			if (mapItem.pointGs != null) {
				UnityEngine.Object pPrefab = Resources.Load ("pve/prefab/DungeonPoints");
				points = new List<DungeonPoints> ();
				foreach (MapItem.PointGroup pointG in mapItem.pointGs) {
					GameObject go = Utils.getInst (parentPoint, pPrefab);
					vector3 = go.transform.localPosition;
					vector3.x = pointG.position_x;
					vector3.y = pointG.position_y;
					vector3.z = pointG.position_z;
					go.transform.localPosition = vector3;
					DungeonPoints dPoint = go.GetComponent<DungeonPoints> ();
					dPoint.from = pointG.from;
					dPoint.to = pointG.to;
					dPoint.Points = pointG;
					points.Add (dPoint);
				}
			}
			// Drag bounds are set to the map size centered on the origin, so dragging covers
			// exactly the map area.
			Bounds bounds = draggablePanel.bounds;
			vector3 = bounds.size;
			vector3.x = mapItem.map_width;
			vector3.y = mapItem.map_height;
			bounds.size = vector3;
			bounds.center = Vector3.zero;
			draggablePanel.bounds = bounds;
		}
	}
}
