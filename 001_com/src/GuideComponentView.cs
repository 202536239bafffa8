/*
 * Base class for a guide step view. Setting Response lets a subclass draw the step through
 * InitGuide. If Delay is positive it also schedules OnNext, which tells the parent guide scene to
 * advance.
 */
using UnityEngine;
using com.think.manager.guide;

public class GuideComponentView : ComponentViewer {
    /// <summary>
    /// 获取数据对象
    /// </summary>
    protected GuideItem response;

    /// <summary>
    /// 设置数据对象
    /// </summary>
    public GuideItem Response
    {
        get { return response; }
        set 
        { 
            response = value;
            InitGuide();
            if (response.Delay > 0)
            {
                // Delay is in milliseconds, so 1500 becomes 1.5 seconds for Invoke; zero or less
                // means the step never advances by itself.
                float delay = (float)response.Delay / 1000;
                Invoke("OnNext", delay);
            }
        }
    }

    /// <summary>
    /// 表现
    /// </summary>
    protected virtual void InitGuide()
    {//do nothing
    }

    /// <summary>
    /// NextDelay
    /// </summary>
    protected virtual void OnNext()
    {
        (ParentViewer as GuideSceneViewScript).OnNext(this);
    }
}
