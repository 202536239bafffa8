/*
 * Hosts notice-style dialogs. OpenDialog instantiates the configured prefab, placing notices under
 * root2 and all others under root, wires the view back to this object and records it in aDLists.
 * Views finish by sending OnNext or OnEndLevelUp here; these remove and destroy the view and call
 * DialogManager.popNotice. IsPlay and DialogType describe the latest opened dialog until one
 * finishes. Awake sizes the orthographic camera from the screen aspect.
 */
using System.Collections.Generic;
using UnityEngine;
using com.think.manager.dialog;
using com.think.data.prefab;

public class NoticeSceneView : MonoBehaviour
{
    private bool mIsPlay = false;
    private DialogType mDialogType;

    public Transform root;
    public Transform root2;
    private GameObject child;
    private bool mIsAiTip = false;
	public Camera mCamera;
    private List<AbstractDialogView> aDLists;
    public bool IsPlay
    {
        get { return mIsPlay; }
    }

    public DialogType DialogType
    {
        get { return mDialogType; }
    }

    public bool IsAiTip
    {
        get { return mIsAiTip; }
        set { mIsAiTip = value; }
    }

    private void Awake()
    {
        float w = Screen.width;
        float h = Screen.height;
        float Size_v = w / h;
        float length_h = 1.6f;
        float Size_h = h / w;
        float length_v = 0.625f;
        float abs_h = length_h / Size_v;
        float abs_v = length_v / Size_h;
        // The result is the smaller of 1.6·h/w and 0.625·w/h. For example, 1920×1080 gives 0.9
        // versus 1.11, so 0.9, and 1024×768 gives 1.2 versus 0.833, so 0.833.
        float value = abs_h > abs_v ? abs_v : abs_h;
		if (mCamera)
        {
            mCamera.orthographicSize = value;
        }
    }

    public void OpenDialog(DialogItem item)
    {
        mIsPlay = true;
        mDialogType = item.dialogType;

        PrefabComponentManager.ComponentConfigItem prefab = PrefabComponentManager.instance.GetPrefabComponentConfig(item.ComponentId);
        child = Utils.getInst(item.dialogType == DialogType.Notice ? root2.gameObject : root.gameObject, Resources.Load(prefab.Path));
        AbstractDialogView dialogView = child.GetComponent<AbstractDialogView>();

        dialogView.ParentViewer = gameObject;
        dialogView.DialogItem = item;
        dialogView.DialogType = mDialogType;

        //移动已存在的喇叭
        if (aDLists == null)
        {
            aDLists = new List<AbstractDialogView>();
        }
        else
        {
            // Each TrumpetCountry view already listed is tweened up 45 units over 0.3 s. The new
            // view is added afterwards, so it is not moved.
            for (int i = 0, max = aDLists.Count; i < max; i++)
            {
                if (aDLists[i].DialogType == DialogType.TrumpetCountry)
                {
                    Vector3 value = aDLists[i].gameObject.transform.localPosition;
                    TweenPosition tween = aDLists[i].gameObject.AddComponent<TweenPosition>();
                    tween.transform.localPosition = value;
                    tween.from = value;
                    value.y += 45;
                    tween.to = value;
                    tween.duration = .3f;
                }
            }
        }
        aDLists.Add(dialogView);
    }

    /// <summary>
    /// 查找正在显示的弹板是否存在这种类型的
    /// </summary>
    public bool IsFindDialogItemByType(DialogType type)
    {
        
        // Checks each open view's item type; returns false when nothing has been opened yet.
        if (aDLists != null)
        {
            foreach (AbstractDialogView adv in aDLists)
            {
                if (adv.DialogItem.dialogType == type)
                {
                    return true;
                }
            }
        }
        return false;

    }
    public void OnNext(AbstractDialogView adv)
    {
        // NoticeView and TrumpetView send this when they finish. The state is reset before the
        // next notice is requested.
        mIsPlay = false;
        mDialogType = DialogType.NULL;
        aDLists.Remove(adv);
        Utils.SetActive(adv.gameObject, false);
        GameObject.Destroy(adv.gameObject);
        DialogManager.instance.popNotice();
    }

    /// <summary>
    /// LevelUpView sends this from OnClose. Unlike OnNext, it leaves mDialogType unchanged.
    /// </summary>
    private void OnEndLevelUp(AbstractDialogView adv)
    {
        aDLists.Remove(adv);
        Utils.SetActive(adv.gameObject, false);
        GameObject.Destroy(adv.gameObject);
        mIsPlay = false;
        DialogManager.instance.popNotice();
    }
}
