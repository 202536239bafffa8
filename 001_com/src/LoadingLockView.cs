/*
 * Blocking overlay that shows an optional text and closes the parent loading view after
 * item.MinTime seconds or when the network unlocks. A net unlock also loads item.SceneId when it
 * is not 0.
 */
using UnityEngine;

public class LoadingLockView : LoadingTypeViewer
{
    public UISprite sprite;

    protected override void Init(com.think.data.cache.lockscene.LockSceneItem item)
    {
        if (!string.IsNullOrEmpty(item.Text))
        {
            label.text = item.Text;
        }
        Invoke("Timeout", item.MinTime);
    }

    public override void UnLockNet()
    {
        ParentViewer.OnBack();
        if (item.SceneId != 0)
        {
            SceneManager.Instance.loadScene(item.SceneId);
        }
    }
    public override void UnLockScene()
    {
    }

    private void Timeout()
    {
        ParentViewer.OnBack();
    }
}
