/*
 * Shows one player row of a ranking, and when selected opens that player's profile scene unless
 * the row is the local player.
 */
using UnityEngine;
using com.think.data.cache.player;
using com.think.messages;

public class StandingRankDetailItem : MonoBehaviour
{
	public UILabel[] labelRanks;
	public UISprite spriteBackground;
	
	private int userId;
	private TopPlayerResponse response;
	
	public TopPlayerResponse Response
	{
		set
		{
			response = value;
			userId = response.User_id;
			labelRanks[0].text = System.Convert.ToString(response.Top_id);
			labelRanks[1].text = response.Top_name;
			labelRanks[2].text = response.User_name;
			// The optional fourth label shows rank movement: -1000 marks a new entry, +3 shows ↑3
			// in yellow, -2 shows ↓2 in red, and zero leaves the label as it was.
			if(labelRanks.Length >= 4)
			{
				if(response.Contrast == -1000)
				{
					labelRanks[3].text = "新";
				}
				else if(response.Contrast > 0)
				{
					labelRanks[3].text = "↑" + response.Contrast;
					labelRanks[3].color = Color_.GetColor(255, 255, 0);
				}
				else if(response.Contrast < 0)
				{
					labelRanks[3].text = "↓" + Mathf.Abs(response.Contrast);
					labelRanks[3].color = Color_.GetColor(255, 0, 0);
				}
			}
		}
	}
	
	public Color BackgroundColor
	{
		set
		{
			spriteBackground.color = value;
		}
	}
	
	private void OnSelection()
	{
		if(System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id)) != userId)
		{
			PlayerViewer viewer = SceneManager.Instance.loadScene<PlayerViewer>(60085);
			viewer.UserID = userId;
		}
	}
}
