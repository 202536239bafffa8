/*
 * Shows an exit dialog whose adviser name, tip text and portrait are picked from an
 * ExitAdviserTipConfig by comparing qianDaoCount with each adviser's threshold.
 * SceneManager.IsExitDialog is raised when the viewer starts and cleared in OnBack. OnExit sends
 * the exit request with no award ids, shuts down the SDK, saves every friend chat log and quits
 * the application.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.manager.chat;
using com.think.data.cache.player;

using LitJson;


public class ExitView3 : SceneViewer
{
    /// <summary>
    /// 活动顾问贴图
    /// </summary>
    public UITexture textureAdviser;

    public UILabel labelAdviserName;
    public UILabel labelDesc;


    protected override void _OnStart()
    {
        base._OnStart();
        SceneManager.IsExitDialog = true;
    }

    public void setExitConfig(ExitAdviserTipConfig exitConfig, int qianDaoCount)
    {
        if (textureAdviser != null)
        {
            // Any exception is swallowed, such as one from an empty list or an unset label, which
            // can leave the dialog partly filled.
            try
            {
                if (exitConfig != null)
                {
                    List<ExitAdviserTipConfigItem> list = null;
                    list = exitConfig.adviserTipConfigs;

                    // The adviser starts as the first entry, and the loop takes the first one
                    // whose adviserQianDaoCount is above qianDaoCount. With thresholds 3, 7 and 15
                    // and qianDaoCount 5 it picks 7, so dayCount is 2. If none is above, the first
                    // entry stays and dayCount can be zero or negative: qianDaoCount 20 gives 3 -
                    // 20 = -17.
                    ExitAdviserTipConfigItem temItem = list[0];
                    for (int i = 0, len = list.Count; i < len; i++)
                    {
                        if (qianDaoCount < list[i].adviserQianDaoCount)
                        {
                            temItem = list[i];
                            break;
                        }
                    }
                    int dayCount = temItem.adviserQianDaoCount - qianDaoCount;


                    List<ExitAdviserTipTextConfigItem> list2 = null;
                    list2 = exitConfig.adviserTipTextConfigs;

                    string tipTemplate = null;
                    for (int i = 0, len = list2.Count; i < len; i++)
                    {
                        if (list2[i].days == dayCount)
                        {
                            tipTemplate = list2[i].templete;
                            break;
                        }
                    }
                    // When no text entry has days equal to dayCount, the last entry's template is
                    // used.
                    if (tipTemplate == null)
                    {
                        tipTemplate = list2[list2.Count - 1].templete;
                    }
                    // & in the template becomes the adviser name and % becomes dayCount, so "& in
                    // %" with name A and dayCount 2 reads "A in 2".
                    tipTemplate = tipTemplate.Replace("&", temItem.adviserName);
                    if (tipTemplate.IndexOf('%') != -1)
                    {
                        tipTemplate = tipTemplate.Replace("%", System.Convert.ToString(dayCount));
                    }

                    labelDesc.text = tipTemplate;

                    labelAdviserName.text = temItem.adviserName;

                    Material adviserMaterial = new Material(Shader.Find("Unlit/Transparent Colored"));
                    Texture2D texture = Utils.LoadTextureAsResource("guide/" + temItem.adviserImage) as Texture2D;
                    adviserMaterial.mainTexture = texture;
                    textureAdviser.material = adviserMaterial;
                }
            }
            catch (System.Exception)
            {
            }
        }
    }

    public override void OnBack()
    {
        base.OnBack();
        SceneManager.IsExitDialog = false;
    }
    private void OnExit()
    {
        RequestFactory.sendExitGameRequest(null);
        AndroidGameSdk.exitSdk();
        ChatManager.instance.AllFriendChatLogSave(); // 退出保存聊天记录
        UnityEngine.Application.Quit();
    }
}
