/*
 * Displays one treasury resource. Response fills its texture, amount, sprite and name, and CdTime
 * shows either a countdown or a ready state. OnAttack and OnGather send treasury requests for this
 * resource's type.
 */
using System;
using com.think.data.prefab;
using com.think.messages;
using UnityEngine;

public class GuoKuItemView : MonoBehaviour
{
	public UISprite resourceTypeIcon;

	public UILabel labelResourceSum;

	public UILabel labelResourceName;

	public UITexture textureResourceType;

	public UILabel labelCDTip;

	public UILabel labelCDTime;

	public GameObject shadow;

	private TreasuryResourceResponse response;

	private int cdTime;

	public static readonly string[][] R = new string[4][]
	{
		new string[4] { "Ui/10033", "10084", "铜钱", "10174" },
		new string[4] { "Ui/10034", "10077", "粮食", "10176" },
		new string[4] { "Ui/10033", "10084", "铜钱", "10174" },
		new string[4] { "Ui/10034", "10084", "粮食", "10174" }
	};

	public TreasuryResourceResponse Response
	{
		get
		{
			return response;
		}
		set
		{
			response = value;
			Init();
		}
	}

	/// <summary>
	/// Response must be set first. Is_receive of 1 shows the ready state whatever the countdown.
	/// Otherwise a positive time shows the tip, the shadow and the formatted duration, and zero or
	/// less shows ready. Example: Is_receive 0 with 90 shows the 90-second string, then ready once
	/// it reaches 0.
	/// </summary>
	public int CdTime
	{
		set
		{
			cdTime = value;
			if (response.Is_receive == 1)
			{
				Utils.SetActive(labelCDTip.gameObject, false);
				Utils.SetActive(shadow.gameObject, false);
				labelCDTime.text = "[ffffff]可领取";
			}
			else if (cdTime > 0)
			{
				Utils.SetActive(labelCDTip.gameObject, true);
				Utils.SetActive(shadow.gameObject, true);
				labelCDTime.text = Utils.GetDurationTimeString(cdTime);
			}
			else
			{
				Utils.SetActive(labelCDTip.gameObject, false);
				Utils.SetActive(shadow.gameObject, false);
				labelCDTime.text = "[ffffff]可领取";
			}
		}
	}

	private void Init()
	{
		// The texture comes from Ui/ plus Id1; Id2 names the sprite and Id3 is the shown name.
		Texture mainTexture = Resources.Load("Ui/" + response.Id1) as Texture;
		Material material = new Material(Shader.Find("Unlit/Transparent Colored"));
		material.mainTexture = mainTexture;
		textureResourceType.material = material;
		labelResourceSum.text = System.Convert.ToString(response.Resource_num);
		resourceTypeIcon.spriteName = System.Convert.ToString(response.Id2);
		labelResourceName.text = response.Id3;
	}

	private void OnAttack()
	{
		// Opens scene 50114, stores the resource type on PlunderViewer, then sends operation 1
		// with that type.
		SceneManager.Instance.loadScene(50114);
		PlunderViewer.resourceType = response.Resource_type;
		RequestFactory.sendPlayerTreasuryRequest(1, response.Resource_type, 0);
	}

	private void OnGather()
	{
		// Gathering sends operation 2 only when Is_receive is 1; otherwise nothing happens.
		if (response.Is_receive == 1)
		{
			RequestFactory.sendPlayerTreasuryRequest(2, response.Resource_type, 0);
		}
	}
}
