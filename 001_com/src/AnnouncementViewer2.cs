/*
 * Shows up to three announcement tabs built from a server response: a plain text notice and two
 * lists of entries parsed from JSON. Assigning Response records which kinds have content,
 * activates one tab button per kind in that order and opens the first. Response is either assigned
 * directly or taken from a static response already stored before _OnStart. Opening and switching
 * run a fixed chain. A ready animation moves readyButton between the tab and the centre, then the
 * open or close animation plays, and each end handler starts the next step. Tab buttons are locked
 * at the start of an open or close animation and unlocked when EndOpenAnimation runs.
 */
using System;
using System.Collections.Generic;
using com.think.messages;
using Think;
using UnityEngine;

public class AnnouncementViewer2 : SceneViewer
{
    public static readonly string[] SPRITES_NAME = new string[] { "20850", "20852", "20851" };
    public static readonly string[] SPRITES_BACKGROUND_SMALL = new string[] { "20849", "20855", "20856" };

    private readonly string[] TITLES = new string[] { "天下大事", "全服活动", "新服活动" };
    /// <summary>
    /// Indexed by enum value minus one, as showAnnouncement uses it: index 0 for Temp, 1 for ALL, 2
    /// for NEW.
    /// </summary>
    private readonly string[] SPRITES_BACKGROUND_BIG = new string[] { "01", "20858", "20857" };

    public iTweenGroup readyOpenAnimationController;
    public iTweenGroup openAnimationController;
    public iTweenGroup readyCloseAnimationController;
    public iTweenGroup closeAnimationController;
    public UIButtonEventScript detailButton;
    public UILabel labelTitle;
    public UISprite spriteLeft;
    public UISprite spriteRight;
    public UISprite spriteBackground;
    public UILabel labelTempContent;
    public UITable table;
    public UIPanel panel;
    public GameObject prefabAnn;
    public UIGrid grid;
    public AnnouncementButtonItem[] annTypeButtons;
    public AnnouncementButtonItem readyButton;
    public GameObject parentInfomation;
    public UILabel labelInfoButton;

    private String tempContent;
    private List<AnnouncementDataItem> allDataItems;
    private List<AnnouncementDataItem> newDataItems;
    private List<AnnouncementItem> items;
    private AnnouncementType currentAnnouncementType;
    private AnnouncementType nextAnnouncementType;
    private List<AnnouncementType> announceTypes;
    /// <summary>
    /// Static, so a response set on any instance is kept across instances; _OnStart applies it to
    /// an instance that has not yet been initialised.
    /// </summary>
    public static SystemAnnouncesResponse mResponse = null;

    /// <summary>
    /// Set once Response has been applied, so _OnStart does not apply the stored response a second
    /// time.
    /// </summary>
    private bool inited = false;
    /// <summary>
    /// Expand state toggled by the detail button and applied to every item currently shown.
    /// </summary>
    private bool openAll = false;
    /// <summary>
    /// True while a delayed table reposition is pending; further resetTable calls are ignored until
    /// it runs.
    /// </summary>
    private bool resetTableFlag = false;

    protected override void _OnStart()
    {
        base._OnStart();
        if (mResponse != null && !inited)
            Response = mResponse;

    }

    public SystemAnnouncesResponse Response
    {
        set
        {
            // The type list is rebuilt on each assignment, in the fixed order Temp, ALL, NEW, and
            // only for parts that are both set and non-empty; for example, content plus
            // newServerContent gives [Temp, NEW].
            announceTypes = new List<AnnouncementType>();
            mResponse = value;
            if (mResponse.__isset.content && !String.IsNullOrEmpty(mResponse.Content))
            {
                tempContent = mResponse.Content;
                announceTypes.Add(AnnouncementType.Temp);
            }
            if (mResponse.__isset.allServerContent && !String.IsNullOrEmpty(mResponse.AllServerContent))
            {
                parseJson(mResponse.AllServerContent, ref allDataItems);
                announceTypes.Add(AnnouncementType.ALL);
            }
            if (mResponse.__isset.newServerContent && !String.IsNullOrEmpty(mResponse.NewServerContent))
            {
                parseJson(mResponse.NewServerContent, ref newDataItems);
                announceTypes.Add(AnnouncementType.NEW);
            }
            // Init reads announceTypes[0], so at least one of the three parts must have content
            // here; with none, that index is out of range.
            Init();
            inited = true;
        }
    }

    /// <summary>
    /// On malformed JSON the exception is logged and items keeps its previous value, which is null
    /// if nothing was parsed before.
    /// </summary>
    private void parseJson(String text, ref List<AnnouncementDataItem> items)
    {
        try
        {
            items = LitJson.JsonMapper.ToObject<List<AnnouncementDataItem>>(text);
        }
        catch (Exception ex)
        {
            Logger.Log("parse announcement json error:" + ex.Message);
        }
    }

    private void Init()
    {
        setAnnouncementTypeButton();
        showAnnouncement(announceTypes[0], false);
    }

    /// <summary>
    /// Buttons are filled in the order of announceTypes, so annTypeButtons needs at least as many
    /// entries as there are types. After the grid lays them out, its x offset moves by 110 per
    /// button beyond the first: 2 buttons give -110, 3 give -220, and a single button keeps the
    /// grid's current position.
    /// </summary>
    private void setAnnouncementTypeButton()
    {
        int length = announceTypes.Count;
        for (int i = 0; i < length; i++)
        {
            AnnouncementType type = announceTypes[i];
            Utils.SetActive(annTypeButtons[i].gameObject, true);
            annTypeButtons[i].setAnnouncementType(type);
        }
        grid.Reposition();
        if (length == 2)
        {
            grid.transform.localPosition = new Vector3(-110, 0, 0);
        }
        else if (length == 3)
        {
            grid.transform.localPosition = new Vector3(-220, 0, 0);
        }
    }

    /// <summary>
    /// Looks only at the buttons assigned to a type and returns null when none carries annType.
    /// </summary>
    private AnnouncementButtonItem getAnnouncementTypeButton(AnnouncementType annType)
    {
        int length = announceTypes.Count;
        for (int i = 0; i < length; i++)
        {
            if (annTypeButtons[i].AnnType == annType)
                return annTypeButtons[i];
        }
        return null;
    }

    /// <summary>
    /// Key events 1 to 3 match the enum values of Temp, ALL and NEW, and other values do nothing; a
    /// tab click always goes through the close sequence first.
    /// </summary>
    private void Onchoice(int keyEvent)
    {
        switch (keyEvent)
        {
            case 1:
                showAnnouncement(AnnouncementType.Temp, true);
                break;
            case 2:
                showAnnouncement(AnnouncementType.ALL, true);
                break;
            case 3:
                showAnnouncement(AnnouncementType.NEW, true);
                break;
        }
    }

    /// <summary>
    /// Toggles between expanded and collapsed for all current items and swaps the button label to
    /// match.
    /// </summary>
    private void OnInfomation()
    {
        openAll = !openAll;
        labelInfoButton.text = openAll ? "折叠" : "详情";
        foreach (AnnouncementItem item in items)
        {
            item.OnInfomation(openAll);
        }
    }

    /// <summary>
    /// With needClose false, the view is filled for announceType at once and the ready-open
    /// animation starts. With needClose true, nothing is shown yet: the type is stored and the
    /// close animation starts. The chain that ends in EndReadyCloseAnimation then calls back here
    /// with needClose false.
    /// </summary>
    private void showAnnouncement(AnnouncementType announceType, bool needClose)
    {
        if (!needClose)
        {
            currentAnnouncementType = announceType;
            switch (announceType)
            {
                case AnnouncementType.Temp:
                    labelTempContent.text = tempContent;
                    spriteLeft.spriteName = SPRITES_BACKGROUND_BIG[0];
                    spriteRight.spriteName = SPRITES_BACKGROUND_BIG[0];
                    // The text notice uses neither the background sprite nor the detail button.
                    Utils.SetActive(spriteBackground.gameObject, false);
                    NGUITools.AddWidgetCollider(labelTempContent.gameObject);
                    Utils.SetActive(detailButton.gameObject, false);
                    break;
                case AnnouncementType.ALL:
                    spriteLeft.spriteName = SPRITES_BACKGROUND_BIG[1];
                    spriteRight.spriteName = SPRITES_BACKGROUND_BIG[1];
                    Utils.SetActive(spriteBackground.gameObject, true);
                    // Colour channels are given in 0 to 255 units divided by 255, so the
                    // background is drawn at about 45% opacity (116/255).
                    spriteBackground.color = new Color(33.0f / 255, 129.0f / 255, 113.0f / 255, 116.0f / 255);
                    addItems(allDataItems);
                    Utils.SetActive(detailButton.gameObject, true);
                    break;
                case AnnouncementType.NEW:
                    spriteLeft.spriteName = SPRITES_BACKGROUND_BIG[2];
                    spriteRight.spriteName = SPRITES_BACKGROUND_BIG[2];
                    Utils.SetActive(spriteBackground.gameObject, true);
                    spriteBackground.color = new Color(66.0f / 255, 29.0f / 255, 106.0f / 255, 116.0f / 255);
                    addItems(newDataItems);
                    Utils.SetActive(detailButton.gameObject, true);
                    break;
            }
            // Example: ALL has value 2, so the title comes from TITLES[1].
            labelTitle.text = TITLES[(byte)announceType - 1];
            startReadyOpenAnimation();
        }
        else
        {
            nextAnnouncementType = announceType;
            startCloseAnimation();
        }
    }

    /// <summary>
    /// Items are appended to the shared list, which EndCloseAnimation empties before the next type
    /// is shown. nameLength is the digit count of the item total plus one: 12 entries give 2 + 1 =
    /// 3, which is passed with each index to Utils.dataConversion to build the name suffix.
    /// </summary>
    private void addItems(List<AnnouncementDataItem> dataItems)
    {
        if (items == null)
            items = new List<AnnouncementItem>();
        int nameLength = Convert.ToString(dataItems.Count).Length + 1;
        for (int i = 0, length = dataItems.Count; i < length; i++)
        {
            GameObject inst = Utils.getInst(table.gameObject, prefabAnn);
            inst.name += Utils.dataConversion(i, nameLength);
            AnnouncementItem item = inst.GetComponent<AnnouncementItem>();
            item.parentView = this;
            item.Data = dataItems[i];
            items.Add(item);
        }
        resetPanel();
    }

    private void repositionTable()
    {
        table.Reposition();
    }

    /// <summary>
    /// Moves the scroll panel back to the origin and zeroes the clip centre while keeping the clip
    /// width and height, so a new list starts from its initial scroll position.
    /// </summary>
    private void resetPanel()
    {
        panel.transform.localPosition = Vector3.zero;
        Vector4 clipRange = panel.clipRange;
        clipRange.x = 0;
        clipRange.y = 0;
        panel.clipRange = clipRange;
    }

    /// <summary>
    /// Debounces table reposition requests: the first call schedules resetTableHelper after 0.08 s,
    /// and calls made before it runs add nothing.
    /// </summary>
    public void resetTable()
    {
        if (!resetTableFlag)
        {
            resetTableFlag = true;
            Invoke("resetTableHelper", 0.08f);
        }
    }

    private void resetTableHelper()
    {
        repositionTable();
        resetTableFlag = false;
    }

    /// <summary>
    /// Marks the current tab button, hides the info area and places readyButton at the current
    /// tab's world position, then tweens it over 0.4 s to the local centre (0, 0, -0.05).
    /// getAnnouncementTypeButton must find a button for the current type, or the dereference
    /// throws. Any earlier TweenPosition is destroyed first, so only this tween and its finish
    /// callback drive the sprite.
    /// </summary>
    private void startReadyOpenAnimation()
    {
        int length = announceTypes.Count;
        for (int i = 0; i < length; i++)
        {
            annTypeButtons[i].setCurrent(annTypeButtons[i].AnnType == currentAnnouncementType);
        }
        Utils.SetActive(readyButton.gameObject, true);
        Utils.SetActive(parentInfomation, false);
        AnnouncementButtonItem button = getAnnouncementTypeButton(currentAnnouncementType);
        readyButton.setAnnouncementType(button.AnnType);
        Vector3 a0 = button.spriteBackground.transform.position;
        readyButton.spriteBackground.transform.position = a0;
        // Read after the world position is copied, so this is the tab's position in readyButton's
        // local space.
        Vector3 a = readyButton.spriteBackground.transform.localPosition;
        TweenPosition tween = readyButton.spriteBackground.GetComponent<TweenPosition>();
        if (tween != null)
            DestroyImmediate(tween);
        tween = readyButton.spriteBackground.gameObject.AddComponent<TweenPosition>();
        tween.from = a;
        tween.to = new Vector3(0, 0, -0.05f);
        tween.duration = 0.4f;
        tween.eventReceiver = gameObject;
        tween.callWhenFinished = "EndReadyOpenAnimation";
        readyOpenAnimationController.OnStart();
    }

    /// <summary>
    /// Mirror of startReadyOpenAnimation: the tween runs from the centre back to the current tab's
    /// position and finishes in EndReadyCloseAnimation.
    /// </summary>
    private void startReadyCloseAnimation()
    {
        Utils.SetActive(readyButton.gameObject, true);
        Utils.SetActive(parentInfomation, false);
        AnnouncementButtonItem button = getAnnouncementTypeButton(currentAnnouncementType);
        readyButton.setAnnouncementType(button.AnnType);
        Vector3 a0 = button.spriteBackground.transform.position;
        readyButton.spriteBackground.transform.position = a0;
        Vector3 a = readyButton.spriteBackground.transform.localPosition;
        TweenPosition tween = readyButton.spriteBackground.GetComponent<TweenPosition>();
        if (tween != null)
            DestroyImmediate(tween);
        tween = readyButton.spriteBackground.gameObject.AddComponent<TweenPosition>();
        tween.to = a;
        tween.from = new Vector3(0, 0, -0.05f);
        tween.duration = 0.4f;
        tween.eventReceiver = gameObject;
        tween.callWhenFinished = "EndReadyCloseAnimation";
        readyOpenAnimationController.OnStart();
    }

    private void startOpenAnimation()
    {
        // Buttons locked here are unlocked again in EndOpenAnimation.
        setLockState(true);
        openAnimationController.OnStart();
        if (labelTempContent != null)
            NGUITools.AddWidgetCollider(labelTempContent.gameObject);
    }

    private void startCloseAnimation()
    {
        setLockState(true);
        closeAnimationController.OnStart();
    }

    /// <summary>
    /// Named as the ready-open tween's finish callback: hides readyButton, shows the info area and
    /// lays out the items before the open animation plays.
    /// </summary>
    private void EndReadyOpenAnimation()
    {
        Utils.SetActive(readyButton.gameObject, false);
        Utils.SetActive(parentInfomation, true);
        table.Reposition();
        startOpenAnimation();
    }

    /// <summary>
    /// Named as the ready-close tween's finish callback; shows the type stored by showAnnouncement.
    /// </summary>
    private void EndReadyCloseAnimation()
    {
        Utils.SetActive(readyButton.gameObject, false);
        showAnnouncement(nextAnnouncementType, false);
    }

    /// <summary>
    /// Unlocks only the buttons that are active.
    /// </summary>
    private void EndOpenAnimation()
    {
        int length = announceTypes.Count;
        for (int i = 0; i < length; i++)
        {
            if (Utils.IsActive(annTypeButtons[i].gameObject, true))
                annTypeButtons[i].setLockState(false);
        }
    }

    /// <summary>
    /// Clears everything the previous type created before the ready-close tween starts: the text
    /// notice, the collider added to its label, and every item object, each deactivated at once,
    /// destroyed, and removed from the list.
    /// </summary>
    private void EndCloseAnimation()
    {
        labelTempContent.text = string.Empty;
        if (labelTempContent.collider)
            DestroyImmediate(labelTempContent.collider);
        if (items != null)
        {
            for (int i = 0, length = items.Count; i < length; i++)
            {
                Utils.SetActive(items[i].gameObject, false);
                Destroy(items[i].gameObject);
            }
            items.Clear();
        }
        startReadyCloseAnimation();
    }

    private void setLockState(bool isLock)
    {
        int length = announceTypes.Count;
        for (int i = 0; i < length; i++)
        {
            annTypeButtons[i].setLockState(isLock);
        }
    }

    /// <summary>
    /// Values 1 to 3 also serve as Onchoice key events and, minus one, as TITLES indices.
    /// </summary>
    public enum AnnouncementType : byte
    {
        Temp = 1,
        ALL = 2,
        NEW = 3,
    }
}
