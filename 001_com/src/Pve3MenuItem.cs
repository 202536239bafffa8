/*
 * Shows one checkpoint in a battle menu. Assigning Response rebuilds the background material and
 * texture, name, progress, star sprites, award box and lock notice. OnActive ignores locked
 * checkpoints, sends request 2 when an award is waiting, and otherwise sends request 4 when
 * fighting is allowed.
 */
using System;
using System.Text;
using UnityEngine;

public class Pve3MenuItem : MonoBehaviour {

    public Pve3MenuView ParentView {
        get;
        set;
    }

    public const String ShineStarSpriteName = "10210";
    public UILabel labelName;
    public UILabel labelProgress;
    public UITexture textureBackground;
    public UISprite[] spriteStars;
    public Transform parentBox;
    public UISprite spriteAwardBox;
    public UISprite spriteShadow;
    public UILabel labelLockDesc;


    private com.think.messages.BloodyBattleCheckpointResponse response;
    public com.think.messages.BloodyBattleCheckpointResponse Response {
        get { return response; }
        set {
            response = value;
            Init();
        }
    }

    private void Init() {

        // Every Init creates a new material, loading the texture from "Ui/" plus the response's
        // image name.
        Material material = new Material(Shader.Find("Unlit/Transparent Colored"));
        {
            Texture2D textureTemp = Utils.LoadTextureAsResource("Ui/" + response.Image) as Texture2D;
            material.mainTexture = textureTemp;
        }
        textureBackground.material = material;
        labelName.text = response.CheckpointName;
        // Progress reads as done over maximum, for example "3/10".
        labelProgress.text = new StringBuilder().Append(response.Progress_num).Append('/').Append(response.Max_num).ToString();
        if (response.StarLevel > 0) {
            // This lights at most five stars, and spriteStars must hold at least that many. Stars
            // are never set back, so a later response with fewer stars leaves earlier ones lit.
            for (int i = 0; i < response.StarLevel && i < 5; i++) {
                spriteStars[i].spriteName = ShineStarSpriteName;
            }
        }
        if (response.HasAward) {
            Utils.SetActive(parentBox.gameObject, true);
            Utils.SetActive(spriteShadow.gameObject, true);
            // Any earlier pulse tween is removed before a new one is added, so repeated Init does
            // not stack them. Alpha then ping-pongs between 0.3 and 0.7 every 0.5 seconds.
            TweenAlpha tw = spriteShadow.gameObject.GetComponent<TweenAlpha>();
            if (tw != null) {
                DestroyImmediate(tw);
            }
            tw = spriteShadow.gameObject.AddComponent<TweenAlpha>();
            tw.from = 0.3f;
            tw.to = 0.7f;
            tw.duration = 0.5f;
            tw.style = UITweener.Style.PingPong;
        }
        // An unlock description marks the checkpoint as locked. The shadow and the text then show,
        // and OnActive ignores clicks.
        if (response.__isset.unlock_desc) {
            Utils.SetActive(spriteShadow.gameObject, true);
            labelLockDesc.text = response.Unlock_desc;
            Utils.SetActive(labelLockDesc.gameObject, true);
        }
    }

    /// <summary>
    /// This swaps the box sprite, then hides the box and shadow after 0.3 seconds.
    /// </summary>
    void clickAwardBox() {
        spriteAwardBox.spriteName = "box_2";
        Invoke("hideAwardBox", 0.3f);
    }

    public void hideAwardBox() {
        Utils.SetActive(parentBox.gameObject, false);
        Utils.SetActive(spriteShadow.gameObject, false);
    }

    void OnActive() {
        if (response.__isset.unlock_desc) {
            return;
        }
        // A waiting award takes priority over fighting.
        if (response.HasAward) {
            RequestFactory.sendBloodyBattleRequest(2, response.DungeonId);
            clickAwardBox();

        } else if (response.Canfight) {
            // Before the fight request, the cache records whether this is the first run (progress
            // 0) and which checkpoint is being fought.
            GameCache.isFirstBloodyBattle = response.Progress_num == 0;
            GameCache.currentBloodBattlePoint = response;
            RequestFactory.sendBloodyBattleRequest(4, response.DungeonId);
        }
    }
}
