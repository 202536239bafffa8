/*
 * Fills a county introduction panel from one WorldMapInfluenceResponse: the influence name and
 * info text, a title chosen by map id, the boss and map images, and one reward row per resource
 * entry.
 */
using UnityEngine;
using Think;
using com.think.messages;

public class CountyIntroduceViewScript : SceneViewer
{

    public UILabel labelBossName;
    public UILabel labelName;
    public UILabel labelDesc;

    public UITexture textureBossIcon;
    public UITexture textureMapIcon;

    public UILabel[] labelReward;
    public UISprite[] spriteReward;

    public UILabel labelTitleName;

    public WorldMapInfluenceResponse Response
    {
        set
        {
            WorldMapInfluenceResponse result = value;
            labelBossName.text = result.Map_influence;
            labelDesc.text = result.Influence_info;

            // MapID starts at 1, so map 1 uses countyIntroduceName[0], and both name labels get
            // the same text.
            labelName.text = labelTitleName.text = Param.countyIntroduceName[result.MapID - 1];

            // Each image gets a new Unlit/Transparent Colored material, loaded from Look/ for the
            // boss icon and from Ui/ for the map image. A resource that fails to load leaves
            // mainTexture null.
            Object tex = Resources.Load("Look/" + result.Icon);
            Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
            mat.mainTexture = tex as Texture;
            textureBossIcon.material = mat;

            tex = Resources.Load("Ui/" + result.Image);
            mat = new Material(Shader.Find("Unlit/Transparent Colored"));
            mat.mainTexture = tex as Texture;
            textureMapIcon.material = mat;

            if (value.Resource != null)
            {
                int index = 0;
                // Rows fill from index 0 in list order, and rows past the list keep their previous
                // state. Type 0 shows the Resource text with no icon; any other type n shows
                // SOURCE_NAME[n - 1] plus the converted amount and icon SOURCE_ICON[n - 1].
                foreach (ResourceResponse rs in result.Resource.ListResponse)
                {
                    Utils.SetActive(labelReward[index].gameObject.transform.parent.gameObject, true);
                    if (rs.Type == 0)
                    {
                        Utils.SetActive(spriteReward[index].gameObject, false);
                        labelReward[index++].text = rs.Resource;
                    }
                    else
                    {
                        labelReward[index].text = Param.SOURCE_NAME[rs.Type - 1] + Utils.dataConversion(rs.Num);
                        spriteReward[index++].spriteName = Param.SOURCE_ICON[rs.Type - 1];
                    }
                }
            }
        }
    }
}
