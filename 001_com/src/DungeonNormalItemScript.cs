/*
 * Shows one general slot with fighting capacity, name and portrait, or a lock until a model
 * response arrives. Init fills the slot from ModeResponse. Response and ModeResponse both run Init
 * when a model is present, and OnFight sends the model to MParnt.
 */
using UnityEngine;
using System;
using com.think.messages;

public class DungeonNormalItemScript : MonoBehaviour
{
    public GameObject objPo;
    public UILabel labelDungeonFight; //战斗力标签
    public UILabel labelDungeonName;  //名称标签
    public UISprite spriteStrategy;
    public UITexture textureDungeonIcon;//图标
    public GameObject MParnt;
    public UISprite spriteLock;
   

    /// <summary>
    /// Until a model arrives, the slot shows only the lock, with empty labels.
    /// </summary>
    private void Awake()
    {
        Utils.SetActive(textureDungeonIcon.gameObject, false);
        Utils.SetActive(spriteLock.gameObject, true);
        labelDungeonFight.text = labelDungeonName.text = string.Empty;
    }

    private int generalId;
    public int GeneralId
    {
        get { return generalId; }
        set { generalId = value; }
    }

    /// <summary>
    /// Sets notify id 82000000 plus generalId, but only when a FunctionNotify child exists. Unlike
    /// the list checkbox, setting GeneralId does not call this.
    /// </summary>
    public void setFunction() {
        FunctionNotify fn = gameObject.GetComponentInChildren<FunctionNotify>();
        if (fn) {
            fn.FunctionId = 82000000 + generalId;
        }
    }

    private DungeonGeneralModelResponse modeResponse;

    public DungeonGeneralModelResponse ModeResponse
    {
        get { return modeResponse; }
        set
        {
            modeResponse = value;
            if (modeResponse != null)
            {
                GeneralId = modeResponse.General_id;
                Init();
            }
        }
    }

    private DungeonGeneralResponse response;

    public DungeonGeneralResponse Response
    {
        get { return response; }
        set
        {
            response = value;
            // Setting ModeResponse already runs Init for a non-null model. GeneralId then ends up
            // as the response's own General_id.
            ModeResponse = response.DungeonGeneralModelResponse;

            GeneralId = response.General_id;
            if (ModeResponse != null)
            {
                Init();
            }
        }
    }

    private void Init()
    {
        labelDungeonFight.text = Convert.ToString(modeResponse.Fighting_capacity);
        labelDungeonName.text = ModeResponse.GeneralName;
        if (objPo != null)
        {
            Utils.SetActive(objPo, !modeResponse.IsCurrentDungeonGeneral);
        }
        Utils.SetActive(textureDungeonIcon.gameObject, true);
        Utils.SetActive(spriteLock.gameObject, false);
        // Each call creates a new material for the icon. The texture comes from the Look/ resource
        // folder by image id.
        Material material = new Material(Shader.Find("Unlit/Transparent Colored"));
        material.mainTexture = Utils.LoadTextureAsResource("Look/" + modeResponse.ImageID);
        textureDungeonIcon.material = material;
    }

    /// <summary>
    /// Defaults to true, so objPo stays hidden until HasFight is set false.
    /// </summary>
    private bool hasFight = true;

    public bool HasFight
    {
        get { return hasFight; }
        set
        {
            hasFight = value;
            if (objPo != null)
            {
                Utils.SetActive(objPo, !hasFight);
            }
        }
    }
    /// <summary>
    /// Sends nothing while no model is set.
    /// </summary>
    private void OnFight()
    {
        if (ModeResponse != null)
        {
            MParnt.SendMessage("OnFight", ModeResponse, SendMessageOptions.DontRequireReceiver);
        }
    }
}
