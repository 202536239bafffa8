/*
 * Shows one position record in an array of labels. Index 0 holds owner and level, 1 production
 * progress, 2 remaining time, 3 status and 4 details. Setting Prs fills name, status and details,
 * and setting Duration stores the remaining seconds and fills time and production. FixedUpdate
 * then counts down about once a second and switches to finished text at zero. Prs must be set
 * before Duration, because Duration reads prs.
 */
using UnityEngine;
using com.think.messages;

public class TinOreInfo : MonoBehaviour
{
    public UILabel[] info;

    PositionResponse prs;
	float last = 0;

	float duration;

	float time;
    
	private float interval = 1f;

	public PositionResponse Prs
    {
        get
        {
            return prs;
        }
        set
        {
            prs = value;           
            UpdateViewInfo(prs);
        }
    }
    
    private void UpdateViewInfo(PositionResponse pr)
    {
        // The name is written only when that label exists and is active; an unowned slot, or
        // another player's doubled one, shows the generic text instead of a name.
        if ( info[0] !=null && Utils.IsActive(info[0].gameObject))
            info[0].text = (pr.OwnerId == 0 || (!pr.IsSelf && pr.IsDouble) ? "地方势力" : pr.Name) + " Lv." + pr.Lvl;
        // Status text depends only on whether the position is the player's own.
        info[3].text = pr.IsSelf ? "采集中" : "可被攻击";
        if (info[4] != null)
            info[4].text = pr.Details;
    }
    

    private string SetProduction(PositionResponse pr)
    {
        string content = string.Empty;
        int number = 0;
        // Example: Production 100, SumTime 3600, duration 900 gives 100 * 2700 / 3600 = 75, shown
        // as "75 / 100"; unowned slots and other players' doubled ones show 0.
        if (pr.OwnerId != 0 && ((!pr.IsSelf && !pr.IsDouble) || pr.IsSelf))
            number = (int)(pr.Production * (pr.SumTime - duration) / pr.SumTime);
        content = number + " / "+pr.Production;
        if (pr.IsSelf && pr.IsDouble)
            content += "(产量翻倍)";
        return content;
    }

    public void SetTips(bool isActive)
    {
        if (info[4] != null)
            Utils.SetActive(info[4].gameObject, isActive);
    }

    public void SetName(bool isActive)
    {
        if (info[0] != null)
            Utils.SetActive(info[0].gameObject, isActive);
    }

    /// <summary>
    /// 采集时间  单位（秒）
    /// </summary>
    public float Duration
    {
        get
        {
            return duration;
        }
        set
        {
            duration = value;
            last = Time.time;
            info[2].text =  Utils.GetDurationTimeString((int)duration);
            // For an unowned slot the countdown is zeroed so FixedUpdate does nothing, and the
            // time text is cleared.
            if (prs.OwnerId == 0)
            {
                duration = 0;
                info[2].text = string.Empty;
            }
            info[1].text = SetProduction(prs);
            
        }
    }

    void OnDisable()
    {
        // Disabling stops the countdown; Duration must be set again to restart it.
        duration = 0;
    }
	
	void FixedUpdate()
	{
		if (Time.time > last+interval) {
			if (duration > 0){
				duration -= (Time.time - last);				
				last = Time.time;
                // The last step can take duration below zero, which shows the finished text and
                // clears production.
                if (duration > 0)
                {
                    info[2].text = Utils.GetDurationTimeString((int)duration);
                    info[1].text = SetProduction(prs);
                }
                else
                {

                    info[2].text = "采集完成";
                    info[1].text = string.Empty;
                }
			}
		}	
	}
}
