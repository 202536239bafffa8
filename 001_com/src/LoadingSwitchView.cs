/*
 * Progress bar for a scene switch. Update moves the slider every duration seconds by additionValue
 * toward currentValue. That target sits at 0.1 while waiting, rises to 0.7 when either the net or
 * the scene unlock arrives, and to 1 once both have. Reaching 1 closes the parent view. Init
 * counts an unlock as already done when no scene or no request is needed.
 */
using UnityEngine;
using System.Collections;
using com.think.data.cache.lockscene;

public class LoadingSwitchView : LoadingTypeViewer
{
    public UISlider slider;

    public UILabel labelProgress;

    public float waitAdditionValue = 0.01f;

    public int maxUnlockTick = 10;

    private float currentValue = 0.1f;

    private float additionValue = 0.01f;

    public float duration = 0.1f;

    private float last = 0;

    private bool unlockScene;

    private bool unlockNet;

    private bool isRunning;

    private void Start()
    {
        isRunning = true;
        if (item != null && item.SceneId != 0)
        {
            StartCoroutine(loadScene());
        }
    }

    private IEnumerator loadScene()
    {
        yield return new WaitForSeconds(0.5f);
        SceneManager.Instance.loadScene(item.SceneId);
        yield return 1;
    }

    private void Update()
    {
        if (isRunning && Time.time > last + duration)
        {
            last = Time.time;
            // The step is taken only while the slider is below the target, so the bar can pass the
            // target by up to one step.
            if (slider.sliderValue < currentValue)
            {
                slider.sliderValue += additionValue;
            }
            // For example, a slider value of 0.456 shows 45%.
            int p = (int)(100 * slider.sliderValue);
            labelProgress.text = p + "%";
            if (slider.sliderValue >= 1)
            {
                isRunning = false;
                ParentViewer.OnBack();
            }
        }
    }

    protected override void Init(LockSceneItem item)
    {
        if (!string.IsNullOrEmpty(item.Text))
        {
            label.text = item.Text;
        }
        currentValue = 0.1f;
        slider.sliderValue = 0;
        additionValue = waitAdditionValue;
        if (item.SceneId == 0)
        {
            UnLockScene();
        }
        if (item.Request == 0)
        {
            UnLockNet();
        }
    }

    public override void UnLockNet()
    {
        unlockNet = true;
        if (unlockScene)
        {
            currentValue = 1;
        }
        else
        {
            currentValue = 0.7f;
        }
        // Spreads the remaining gap over maxUnlockTick ticks, with waitAdditionValue as a floor. A
        // slider at 0.1 with a target of 0.7 and 10 ticks gives 0.06 per tick.
        additionValue = (currentValue - slider.sliderValue) / maxUnlockTick;
        if (additionValue < waitAdditionValue)
        {
            additionValue = waitAdditionValue;
        }
    }
    public override void UnLockScene()
    {
        unlockScene = true;
        if (unlockNet)
        {
            currentValue = 1;
        }
        else
        {
            currentValue = 0.7f;
        }
        additionValue = (currentValue - slider.sliderValue) / maxUnlockTick;
        if (additionValue < waitAdditionValue)
        {
            additionValue = waitAdditionValue;
        }
    }

    private void OnBlack()
    {
        Invoke("loadNecessaryScene", 0.5f);
    }

    private void OnWhite()
    {
        isRunning = true;
    }
}
