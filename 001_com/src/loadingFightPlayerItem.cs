/*
 * One side of a fight-loading screen. InitView gathers the portrait, background and star slots
 * from three container transforms, orders each list by child name and loads the main portrait.
 * SetGeneralIcon then fills one slot index across all three lists. The lists exist only after
 * InitView, so it must run before SetGeneralIcon, and a slot's background stays hidden until
 * SetGeneralIcon shows it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using com.think.data.cache.player;
using com.think.data.prefab;

public class loadingFightPlayerItem : MonoBehaviour
{
    public bool IsPlayer = false;
    public UILabel labelName;
    public LoadingFightViewer2 MParnt;
    public UITexture textPlayer;
    public Transform fontTrans;
    public Transform backTrans;
    public Transform starTrans;
    public GameObject parentAdviserBackground;

    List<UITexture> frontTextures;
    List<UISprite> spriteBackgrounds;
    List<Transform> spriteStars;
    public void InitView()
    {
        int count = fontTrans.transform.GetChildCount();
        frontTextures = new List<UITexture>();
        for (int i = 0; i < count; i++)
        {
            frontTextures.Add(fontTrans.GetChild(i).GetComponent<UITexture>());
        }
        // Ordering uses string.Compare on names, not numbers: children named 1, 2 and 10 sort as
        // 1, 10, 2, so slot order matches numeric order only when the names have equal length.
        frontTextures.Sort(SortByNameTrans);

        count = backTrans.transform.GetChildCount();
        spriteBackgrounds = new List<UISprite>();
        for (int i = 0; i < count; i++)
        {
            spriteBackgrounds.Add(backTrans.GetChild(i).GetComponent<UISprite>());
        }
        spriteBackgrounds.Sort(SortByNameTrans2);


        int j = 0;
        int k = 0;
        // Hides the backgrounds of the first min(portrait count, background count) slots; with 5
        // portraits and 3 backgrounds, backgrounds 0 to 2 are hidden.
        for (int i = frontTextures.Count, t = spriteBackgrounds.Count; j < i && k < t; j++, k++)
        {
            Utils.SetActive(spriteBackgrounds[j].gameObject, false);
        }


        count = starTrans.transform.GetChildCount();
        spriteStars = new List<Transform>();
        for (int i = 0; i < count; i++)
        {
            spriteStars.Add(starTrans.GetChild(i));
        }
        spriteStars.Sort(SortByNameTrans3);



        Texture tex = null;
        // The player side uses PlayerManager's icon, and the other side always gets the same
        // monster texture.
        if (IsPlayer)
        {
            tex = Utils.LoadTextureAsResource("Login/Player-" + PlayerManager.instance.Icon);
        }
        else
        {
            tex = Utils.LoadTextureAsResource("pve/Monster/15000");
        }
        textPlayer.material = new Material(Shader.Find("Unlit/Transparent Colored"));
        textPlayer.material.mainTexture = tex;
    }
    public static int SortByNameTrans(UITexture a, UITexture b)
    {
        return string.Compare(a.name, b.name);
    }
    public static int SortByNameTrans2(UISprite a, UISprite b)
    {
        return string.Compare(a.name, b.name);
    }
    public static int SortByNameTrans3(Transform a, Transform b)
    {
        return string.Compare(a.name, b.name);
    }
    public void showAdviserBackground()
    {
        Utils.SetActive(parentAdviserBackground, true);
    }
    public void SetGeneralIcon(int index , int icon ,Color color , int starLv)
    {
        // An icon of 0 falls back to 11600.
        if (icon == 0)
        {
            icon = 11600;
        }
        // Each list is checked on its own, so an index beyond one list still fills the others; a
        // negative index throws.
        if (index < frontTextures.Count)
        {

            Material material1 = new Material(Shader.Find("Unlit/Transparent Colored"));
            material1.mainTexture = Utils.LoadTextureAsResource("Look/" + icon);
            frontTextures[index].material = material1;
        }
        if (index < spriteBackgrounds.Count)
        {
            Utils.SetActive(spriteBackgrounds[index].gameObject,true);
            spriteBackgrounds[index].color = color;

        }
        if (index < spriteStars.Count)
        {
            // Every call with starLv above 0 adds a new star prefab instance under the slot.
            if (starLv > 0)
            {
                GameObject starTemp = Utils.getInst(spriteStars[index].gameObject , PrefabComponentManager.instance.GetPrefabComponent(PrefabComponentConst.PREFAB_GENERAL_STAR_ID));
                GeneralStar generalStarTemp = starTemp.GetComponent<GeneralStar>();
                if (generalStarTemp != null)
                {
                    generalStarTemp.Star = starLv;
                }
            }
        }
    }

}
