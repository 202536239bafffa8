/*
 * Singleton that routes ClanResponse messages to the country scene. Assigning Response finds or
 * loads scene 60800 and makes sure the viewer's UpdateCountryResponse is subscribed to
 * CountryInstance. It then invokes every subscriber with the response.
 */
using com.think.data.cache.player;
using com.think.messages;
using com.think.data.prefab;
using UnityEngine;

namespace country {
	public class CountryManager
	{
		private CountryManager ()
		{
		}
		public static readonly CountryManager instance = new CountryManager();

		public CountryDelegate CountryInstance;
		public ClanResponse Response {
			set { 
				CountryViewer viewer = SceneManager.Instance
					.getSceneViewer<CountryViewer>(60800);
				if (viewer == null) {
					viewer = SceneManager.Instance
						.loadScene<CountryViewer>(60800);
					// A freshly loaded viewer is always subscribed, even when other handlers are
					// already attached.
					CountryInstance += viewer.UpdateCountryResponse;
				}
				if (viewer != null && CountryInstance == null) {
					CountryInstance += viewer.UpdateCountryResponse;
				}
				CountryInstance(value);
			}
		}
	}
}
