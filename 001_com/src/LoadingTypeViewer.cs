/*
 * Base class for the loading-screen variants. Assigning Item stores the lock-scene item and calls
 * the subclass's Init, and subclasses read the stored item later, for example its SceneId. Each
 * subclass reacts to UnLockNet and UnLockScene in its own way and closes itself through
 * ParentViewer.
 */
using UnityEngine;

//加载界面的类型操作
public abstract class LoadingTypeViewer : MonoBehaviour
{
    public enum LoadingType : byte
    {
        /// <summary>
        /// 切换场景
        /// </summary>
        Switch = 0,

        /// <summary>
        /// 锁定界面
        /// </summary>
        Lock = 1,
        /// <summary>
        /// 打怪
        /// </summary>
        Fight = 9
    }


    /// <summary>
    /// 提示内容
    /// </summary>
    public UILabel label;

    /// <summary>
    /// 界面参数
    /// </summary>
    protected com.think.data.cache.lockscene.LockSceneItem item;

    public LoadingViewScript ParentViewer
    {
        get;
        set;
    }

    public com.think.data.cache.lockscene.LockSceneItem Item
    {
        get { return item; }
        set
        {
            item = value;
            Init(item);
        }
    }

    protected abstract void Init(com.think.data.cache.lockscene.LockSceneItem item);

    public virtual void loadNecessaryScene()
    {
        if (item.SceneId != 0)
        {
            SceneManager.Instance.loadScene(item.SceneId);
            // Scene 50102 is followed by loading scene 70002 as well.
            if (item.SceneId == 50102)
            {
                SceneManager.Instance.loadScene(70002);
            }
        }
    }

    public virtual void removeOtherScene()
    {
    }

    public string Tip
    {
        set { label.text = value; }
    }

    public abstract void UnLockNet();
    public abstract void UnLockScene();
}
