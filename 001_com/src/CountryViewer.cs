/*
 * Country scene viewer that publishes itself in the static Instance from _OnAwake until
 * _OnDestroy. It swaps child panels under transCountry: an entrance panel for invite lists, which
 * gives way to a detail panel once a clan list or clan response arrives.
 */
using UnityEngine;
using com.think.messages;
using country;

public class CountryViewer : SceneViewer
{
	public static CountryViewer Instance;
	public Transform transCountry;

    public CountryViewer()
    {

    }

    /// <summary>
    /// True while a viewer instance is alive.
    /// </summary>
    public static bool Exit
    {
        get
        {
            return Instance != null;
        }
    }

	public CountryEntranceView countryEntrance{ get;set;}
	public CountryDetail countryDetail {get;set;}

    protected override void _OnAwake()
    {
		base._OnAwake ();
		Instance = this;
	}


	/// <summary>
	/// Creates the entrance panel on first use, then passes the invite list to it.
	/// </summary>
	public ClanInviteListResponse ClanInviteList
    {
        set
        {
			if(countryEntrance == null)
			{
				if(countryEntrance == null)
				{
					Object prefab = com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_ENTRANCE);
					if(prefab != null)
					{
						countryEntrance = Utils.getInst(transCountry.gameObject,prefab).GetComponent<CountryEntranceView>();
					}
				}
			}
			countryEntrance.Response = value;
        }
    }

	public ClanListResponse ClanList
	{
		set
		{
			// Reactivates a hidden viewer so the detail panel becomes visible.
			if (Instance != null && this.gameObject.activeSelf == false)
			{
				this.gameObject.SetActive(true);
			}
			
			ClreateCountryDetail();
			countryDetail.ClanList = value;
		}
	}

	/// <summary>
	/// Hides the entrance panel's object and destroys its component, then creates the detail panel
	/// once; later calls reuse it.
	/// </summary>
	private void ClreateCountryDetail()
	{
		if(countryEntrance != null)
		{
			Utils.SetActive(countryEntrance.gameObject,false);
			Destroy(countryEntrance);
		}
		if(countryDetail == null)
		{
			Object prefab = com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_DETAIL);
			if(prefab != null)
			{
				countryDetail = Utils.getInst(transCountry.gameObject,prefab).GetComponent<CountryDetail>();
			}
		}
	}

	public void UpdateCountryResponse(com.think.messages.ClanResponse response)
	{
		ClreateCountryDetail();
		countryDetail.Response = response;
	}

	/// <summary>
	/// Unsubscribes UpdateCountryResponse from CountryManager and clears Instance so Exit reports
	/// false.
	/// </summary>
	protected override void _OnDestroy()
	{
		CountryManager.instance.CountryInstance -= UpdateCountryResponse;
		base._OnDestroy();
        Instance = null;
    }
}
