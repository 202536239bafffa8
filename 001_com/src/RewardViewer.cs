/*
 * Shows a reward box. Assigning Response fills the grid with one RewardItem per resource and
 * shifts the grid for short lists. _OnStart loads the side portrait either from the player's icon
 * or from the current adviser image. OnGetReward sends a dungeon request for the box shown, and
 * ending the tips view calls OnBack and then sends EndBox to EventReceiver.
 */
using UnityEngine;
using com.think.messages;
using System.Collections.Generic;
using com.think.data.cache.player;

public class RewardViewer : SceneViewer {

    public UIGrid grid;
    public GameObject objPrfabs;
    public UITexture textureLook;
    public GameObject EventReceiver { get; set; }
    AwardBoxRensponse response;
    public AwardBoxRensponse Response {
        set {
            response = value;
            int size = response.ResourceList.ListResponse.Count;
            foreach (ResourceResponse r in response.ResourceList.ListResponse) {
                GameObject go = Utils.getInst(grid.gameObject, objPrfabs);
                if (go != null) {
                    RewardItem ri = go.GetComponent<RewardItem>();
                    ri.Response = r;
                }
            }
            grid.Reposition();
            // Lists of fewer than four items move down 75. One item also moves right 150 and two
            // items right 75 (150 / 2), while three items get no horizontal shift.
            if (size < 4) {
                Vector3 v3 = grid.transform.localPosition;
                v3.y -= 75;
                // size is at least 1 inside this branch unless the list is empty; an empty list
                // gets no horizontal shift.
                if (size > 0 && size < 3) {
                    v3.x += 150 / size;
                }
                grid.transform.localPosition = v3;
            }
        }
    }

    protected override void _OnStart() {
        base._OnStart();
        // A zero adviser id selects the player's own portrait, scaled 279 by 586. Any other id
        // loads the guide image, scaled 316 by 450.
        if (GameCache.currentAdviserImageId == 0) {
            Material mm = new Material(Shader.Find ("Unlit/Transparent Colored"));
            string icon = System.Convert.ToString(PlayerManager.instance.Icon);
            Texture2D o = Utils.LoadTextureAsResource("Login/Player-" + icon) as Texture2D;
            mm.mainTexture = o;

            textureLook.material = mm;
            textureLook.transform.localScale = new Vector3(279,586, 1);
            Quaternion lr = textureLook.transform.localRotation;
            lr.y = 180;
            textureLook.transform.localRotation = lr;
            textureLook.pivot = UIWidget.Pivot.Bottom;
        } else
        {
            Material mm = new Material(Shader.Find("Unlit/Transparent Colored"));
            Texture2D o = Utils.LoadTextureAsResource("guide/" + GameCache.currentAdviserImageId) as Texture2D;
            mm.mainTexture = o;

            textureLook.material = mm;
            textureLook.transform.localScale = new Vector3(316, 450, 1);
            textureLook.pivot = UIWidget.Pivot.Bottom;
        }
    }

    List<AwardBoxRensponse> awardLis;
    public List<AwardBoxRensponse> AwardLis {

        // Only the first box in the list is displayed, so the list must be non-empty.
        set {
            awardLis = value;
            Response = awardLis[0];
        }
    }

    void OnGetReward() {
        // Nothing is sent until a Response has been assigned.
        if (response != null)
            RequestFactory.SendDungeonRequest(6, response.DungeonId, 0, response.DungeonMapID, false, response.Award_id, true);
    }

    protected override void EndViewTips() {
        OnBack();
        // DontRequireReceiver stops SendMessage from reporting an error when no component handles
        // EndBox. EventReceiver must be set beforehand.
        EventReceiver.SendMessage("EndBox", SendMessageOptions.DontRequireReceiver);
    }
}
