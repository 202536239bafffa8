/*
 * Fills a material detail panel each time a non-null MaterialResponse is assigned, showing its
 * icon, name and a two-part description; OnToView closes the panel and starts map guidance for the
 * material.
 */
using UnityEngine;
using com.think.messages;
using System;

public class ProductionItemMateriaDetailScript : SceneViewer {

    public UISprite spriteIcon;      //图标

    public UILabel[] labelAttributes;       //素材属性文本列表

    //请求响应
    private MaterialResponse response;

    public MaterialResponse Response {

        get { return response; }

        set {         //初始化

            response = value;

            if (response != null) {

                Init();

            }

        }

    }

    //初始化素材信息
    private void Init() {

        spriteIcon.spriteName = Convert.ToString(response.Icon);
        labelAttributes[0].text = response.Name;

        // Text before the first '#' goes to label 1. Label 2 is set only when a second part
        // exists; otherwise it keeps its previous text.
        string[] m_arry = response.Description.Split('#');
        labelAttributes[1].text = m_arry[0];
        if (m_arry.Length > 1) {
            labelAttributes[2].text = m_arry[1];
        }

    }

    private void OnToView() {
        OnBack();   //返回
        SceneManager.Instance.GetTaskGuide(response.FindMap, false);
        GameCache.materialId = response.MaterialId;
    }
}
