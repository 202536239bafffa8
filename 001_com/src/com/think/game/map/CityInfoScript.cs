/*
 * Shows one city entry on the conquer map. Assigning CItem fills the name and event labels and
 * builds a new material. Its texture comes from the adviser image under guide/ when an adviser is
 * set, otherwise from the boss icon under Look/. A press forwards the stored city's name and
 * detail to the parent map view if one is assigned; it needs CItem to have been set first.
 */
namespace com.think.game.map
{
    using UnityEngine;
    using data.prefab;
    using data.cache.general;

    public class CityInfoScript : MonoBehaviour
    {
        public UILabel labelCityName;
        public UILabel labelCityEvent;

        public UITexture spriteCityIcon;

        public NewConquerMapViewScript MParnt;

        private CityItem cItem;

        public CityItem CItem
        {
            set
            {
                cItem = value;

                labelCityName.text = cItem.CityBossName;
                labelCityEvent.text = cItem.CityEvent;

                Material material = new Material(Shader.Find("Unlit/Transparent Colored"));
                if (cItem.GeneralAdviser == null)
                {
                    material.mainTexture = Utils.LoadTextureAsResource("Look/" + cItem.CityBossIcon);
                }
                else
                {
                    material.mainTexture = Utils.LoadTextureAsResource("guide/" + cItem.GeneralAdviser);
                }

                spriteCityIcon.material = material;
            }
        }

        void OnCheckCityDitel()
        {
            if (MParnt)
            {
                MParnt.CheckCityDetail(this.cItem.CityName, this.cItem.CityDetail);
            }
        }
    }

}
