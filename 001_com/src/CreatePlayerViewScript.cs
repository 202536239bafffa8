/*
 * Drives the character-creation screen. It shows a row of selectable portraits and keeps one index
 * as the current choice. It builds a random name from resource text files whenever the choice or
 * the dice animation changes. Portrait alpha and the selection sprites both follow selectionIndex,
 * and the parity of that index picks both the name lists and the gender byte sent with the create
 * request. OnCreatePlayer sends whatever text the name label holds at that moment.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.data.prefab;

public class CreatePlayerViewScript : SceneViewer
{
    public UITexture[] playerIcons;
    public UISprite[] spriteSelection;
    public UISprite spriteSz;
    public GameObject buttonOj;
	public GameObject parentUserCenter;
    /// <summary>
    /// Zero-based index into playerIcons and spriteSelection; even values take the boy name lists,
    /// odd values the girl lists.
    /// </summary>
    int selectionIndex = 0;
    int count = 0;
    /// <summary>
    /// The first-name list is read once on first use and reused, while a given-name file is loaded
    /// again on every pick.
    /// </summary>
    List<string> firstName = null;
    private string FIRST_NAME_PATH = "playerName/firstName";
    private string BOY_NAME_PATH = "playerName/boyName";
    private string GIRL_NAME_PATH = "playerName/girlName";

    public UILabel labelName;

    /// <summary>
    /// When false, GetPlayerName leaves labelName unchanged.
    /// </summary>
    private bool NeedRandomPlayerName
    {
        get { return GameInfo.instance.SdkType != (int)GameInfo.SdkConst.SDK_HAIMA; }
    }

    /// <summary>
    /// Each portrait gets its own material with a texture loaded from Resources under Login/; the
    /// selected portrait is fully opaque and the others are drawn at 0.36 alpha.
    /// </summary>
    void AddPlayerTexture(UITexture playerTexture , string imageId ,bool isSelection)
    {
        Material material = new Material(Shader.Find("Unlit/Transparent Colored"));
        Texture2D tex = Utils.LoadTextureAsResource("Login/" + imageId) as Texture2D;
        material.mainTexture = tex;
        playerTexture.material = material;
        playerTexture.alpha = isSelection ? 1 : 0.36f;
    }



    protected override void _OnAwake()
    {
        base._OnAwake();
    }
    protected override void _OnStart()
    {
        base._OnStart();
        for (int i = 0; i < playerIcons.Length; i++)
        {
            // Portrait i uses image id Player-1150 followed by i+2, so index 0 loads Player-11502
            // and index 1 loads Player-11503; only index 0 starts selected, matching the initial
            // selectionIndex of 0.
            AddPlayerTexture(playerIcons[i], "Player-1150" + (i +2), i == 0);
        }
        Utils.SetActive(spriteSelection[0].gameObject, true);
		Utils.SetActive(parentUserCenter,GameInfo.instance.UserCenter);
        GetPlayerName();
    }
    private void OnCreateName()
    {
        buttonOj.animation.Play("boss_player_pitch");
    }
    void UpdateShaiZhi()
    {
        // The result always lies between 1 and 4: from 0 it gives (1 % 4) + 1 = 2, and from 2 it
        // gives (3 % 4) + 1 = 4.
        count = (count + 1) % 4 + 1; 
        spriteSz.spriteName ="TouZi_0"+ count;
        GetPlayerName();
    }
    void EndUpdateShaiZi()
    {
        buttonOj.animation.Stop("boss_player_pitch");
        GetPlayerName();
    }
    void GetPlayerName()
    {
        if (NeedRandomPlayerName)
        {
            if (firstName == null)
            {
                firstName = ReadText(FIRST_NAME_PATH);
            }
            int rand = Utils.GetRand(0, firstName.Count - 1);
            string fName = firstName[rand];
            string player3 = string.Empty;
            // The random number appended to the path picks one of the numbered name files, giving
            // a resource name such as playerName/boyName17.
            if (selectionIndex % 2 == 0)
            {
                player3 = BOY_NAME_PATH + Utils.GetRand(0, 92);
            }
            else
            {
                player3 = GIRL_NAME_PATH + Utils.GetRand(0, 74);
            }
            List<string> text3 = ReadText(player3);
            rand = Utils.GetRand(0, text3.Count - 1);
            labelName.text = fName + text3[rand];
            text3.Clear();
            text3 = null;
        }
    }

    /// <summary>
    /// Any existing TweenAlpha is destroyed immediately, so the new tween starts from the current
    /// alpha and only one tween drives it.
    /// </summary>
    void setTweenAlpha(UITexture t , float to)
    {
        TweenAlpha ta = t.GetComponent<TweenAlpha>();
        if (ta != null)
        {
            DestroyImmediate(ta);
        }
        ta = t.gameObject.AddComponent<TweenAlpha>();
        ta.from = t.alpha;
        ta.to = to;
        ta.duration = 0.2f;

    }
    void OnSelectionPlayer(int keyEvent)
    {
        // keyEvent is one-based, so keyEvent 3 selects index 2; choosing the portrait that is
        // already selected does nothing, and no new name is drawn.
        if (selectionIndex != keyEvent - 1)
        {
            setTweenAlpha(playerIcons[selectionIndex], 0.36f);
            Utils.SetActive(spriteSelection[selectionIndex].gameObject, false);
            selectionIndex = keyEvent - 1;
            setTweenAlpha(playerIcons[selectionIndex],1f);
            Utils.SetActive(spriteSelection[selectionIndex].gameObject, true);
            GetPlayerName();
        }
    }
    void OnCreatePlayer()
    {
        if(GameInfo.instance.StatisticsCreatePlayer)
        {
            AndroidGameSdk.enterUI((int)OpType.CreateRole,new string[]{"level"}, new object[]{1});
        }
        // The gender byte is 1 minus the parity, so index 2 sends 1 and index 3 sends 0; the index
        // itself goes as the last byte.
        RequestFactory.GetServerRequest((int)ServerRequestType.PLAYER_NAME_REQUEST, GameCache.server_id, labelName.text, (byte)(1 - (selectionIndex % 2)), (byte)(selectionIndex));
    }
	void OnUserCenter()
	{
		SceneManager.Instance.UserCenter();
	}

    /// <summary>
    /// Splits the whole text asset on commas and trims each entry; a trailing comma yields an empty
    /// last entry, and a missing asset makes the as-cast null, so the Split line throws.
    /// </summary>
    List<string> ReadText(string path)
    {
        TextAsset text = Resources.Load(path) as TextAsset;
        string[] mspText = text.text.Split(',');
        List<string> names = new List<string>();
        for (int i = 0; i < mspText.Length; i++)
        {
            names.Add(mspText[i].Trim());
        }
        text = null;
        return names;

    }





}
