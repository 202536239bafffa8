using UnityEngine;

/// <summary>
/// 高亮的抽象类
/// </summary>
public class AbstractHightLight : MonoBehaviour {
    /// <summary>
    /// GUIID
    /// </summary>
    private int id;

    /// <summary>
    /// 变亮的画布
    /// </summary>
    private GameObject eventReceiver;

    /// <summary>
    /// 持续时间
    /// </summary>
    public float duration = 0.4f;

    /// <summary>
    /// 获取ID
    /// </summary>
    public int Id
    {
        get { return id; }
    }

    /// <summary>
    /// 创建方法
    /// </summary>
    /// <param name="t"></param>
    /// <param name="type"></param>
    public virtual void create(Transform t, byte type)
    {//do nothing
    }

    /// <summary>
    /// 根据自己所依附的transform获取其widgetbounds(text , sprite 都可)
    /// </summary>
    /// <param name="t"></param>
    /// <returns></returns>
    protected Vector3 getBoundSize(Transform t)
    {
        return NGUIMath.CalculateRelativeWidgetBounds(t).size; 
    }

    /// <summary>
    /// 根据自己所依附的transform获取其colliderbounds(需为带collider的元素)
    /// </summary>
    /// <param name="t"></param>
    /// <returns></returns>
    protected Vector3 getColliderSize(Transform t)
    {
        // BoxCollider size is in local units, but other colliders give world-space bounds, so the
        // two results are in different scales.
        Collider c = t.collider;
        if (c != null)
        {  
            //for box colliders
            if (c.GetType() == typeof(BoxCollider))
            {
                BoxCollider bc = c as BoxCollider;
                return bc.size;
            }
            return c.bounds.size;
        }
        else
        {
            // With no collider, a widget-sized BoxCollider is added only to read its size, then
            // removed immediately so nothing is left on the object.
            BoxCollider def = NGUITools.AddWidgetCollider(t.gameObject);
            Vector3 size = def.size;
            Object.DestroyImmediate(def);
            return size;
        }
    }

    /// <summary>
    /// 关闭方法
    /// </summary>
    /// <param name="duration">延时时间</param>
    /// <param name="id">高亮标志码</param>
    /// <param name="eventReceiver">接收该方法的容器</param>
    public void close(float duration , int id ,GameObject eventReceiver)
    {
        // A duration of 0 or less schedules nothing, so the highlight stays until destroyed some
        // other way.
        if (duration > 0)
        {
            this.id = id;
            this.eventReceiver = eventReceiver;
            Invoke("OnClose", duration);
        }
    }

    /// <summary>
    /// 关闭方法
    /// </summary>
    void OnClose()
    {
        if (eventReceiver != null)
        {
            eventReceiver.SendMessage("closeHightLight" , this , SendMessageOptions.DontRequireReceiver);
        }
        // Destroys the whole highlight object after notifying, so the receiver must not keep it.
        Object.Destroy(this.gameObject);
    }
}
