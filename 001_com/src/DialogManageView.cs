/*
 * Opens a dialog by instantiating the prefab configured for the item's ComponentId under root.
 * When this viewer is destroyed, it tells DialogManager to move on. Non-notice items call pop;
 * notice items, or the case where no dialog was opened, call popNotice.
 */
using UnityEngine;
using com.think.manager.dialog;
using com.think.data.prefab;

public class DialogManageView : SceneViewer
{
    public Transform root;
    private DialogItem _item;

    public void OpenDialog(DialogItem item)
    {
        // Only the most recently opened item is kept, so only its dialogType decides which queue
        // is advanced in _OnDestroy.
        _item = item;

        PrefabComponentManager.ComponentConfigItem prefab = PrefabComponentManager.instance.GetPrefabComponentConfig(item.ComponentId);
        GameObject go = Utils.getInst(root.gameObject, Resources.Load(prefab.Path));
        AbstractDialogView dialogView = go.GetComponent<AbstractDialogView>();
        // The instance reports back to this GameObject as its parent viewer and receives the item
        // it must display.
        dialogView.ParentViewer = gameObject;
        dialogView.DialogItem = item;
    }

    public override void OnBack()
    {
        base.OnBack();
    }

    protected override void _OnDestroy()
    {
        base._OnDestroy();
        if (_item != null && _item.dialogType != DialogType.Notice)
        {
            DialogManager.instance.pop();
        }
        else
        {
            DialogManager.instance.popNotice();
        }
    }
}
