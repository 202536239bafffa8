/*
 * Result popup showing one value in two labels. SetValue writes labelText, SetValue2 writes
 * labelText2, and both also write labelTextMove, skipping any label that is null. Two seconds
 * after Start, prefabEffect is spawned under this object at labelTextMove's local position. After
 * destoryTime the view closes through OnBack.
 */
using UnityEngine;

public class KaiGuangChengGongViewer : SceneViewer {
	public UILabel labelText; //上面那个灰色的值
	public UILabel labelText2; //上面那个灰色的值（要显示在特效上面）
	public UILabel labelTextMove; //移动的弹跳值
	public GameObject prefabEffect; //最后脱离的人类的那个特效
	public float destoryTime = 2.2f; //销毁场景的时间

	void Start () {
        
        // The two timers run independently, so with the defaults the effect appears 0.2 s before
        // the view closes.
        Invoke("PlayEffectAniamtion", 2.0f);
		Invoke ("DestroyByTime", destoryTime);
		
	}
	
	public void SetValue(int m_value)
	{
		if (labelText != null) {
			labelText.text = m_value.ToString();
		}

        if (labelTextMove != null)
        {
            labelTextMove.text = m_value.ToString();
        }
	}

    public void SetValue2(int m_value)
    {
        if (labelText2 != null)
        {
            labelText2.text = m_value.ToString();
        }

        if (labelTextMove != null)
        {
            labelTextMove.text = m_value.ToString();
        }
    }

    private void PlayEffectAniamtion()
    {
		if (prefabEffect != null && labelTextMove != null) {
			Utils.getInst (this.gameObject, prefabEffect, labelTextMove.transform.localPosition); //播放特效
		}
    }

	private void DestroyByTime()
	{
		OnBack ();
	}
}
