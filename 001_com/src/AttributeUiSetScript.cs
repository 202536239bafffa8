/*
 * Sets up two mutually exclusive checkbox tabs among the object's children and reacts when either
 * becomes checked. Start labels each checkbox from tableName in child order, points it at
 * OnActiveShiL or OnActiveJunL, and checks only the first. Selecting one tab unchecks the other.
 */
using Think;
using UnityEngine;
using System.Collections.Generic;
using com.think.data.cache.player;

public class AttributeUiSetScript : MonoBehaviour, PlayerPropertyUpdater
{
    string[] tableName = { "己方情报", "军令" };
    UICheckbox[] tables;
    //渲染的预制物体
    public GameObject listItem;
    //资源列表
    private List<GameObject> resourcesList;

    //属性值
    private int food;
    private int forces;
    private int exploit;
    private int prestige;


    //是否设置过UI了
    bool isRegiestSL = false;
    bool isRegiestJL = false;

    void Start()
    {
        string[] functionNames = { "ShiL", "JunL" };
        tables = this.gameObject.GetComponentsInChildren<UICheckbox>();
        int i = 0;
        // Indexes tableName and functionNames by position, so more than two child checkboxes would
        // run past both arrays.
        foreach (UICheckbox table in tables)
        {
            UILabel labelText = table.GetComponentInChildren<UILabel>();
            labelText.text = tableName[i];
            table.eventReceiver = this.gameObject;
            table.functionName = "OnActive" + functionNames[i];
            table.isChecked = i == 0 ? true : false;
            i++;
        }
        resourcesList = new List<GameObject>();
    }

    public void UpdatePlayerProperty(Property p, object value)
    {
    }

    private void SetShiLUI()
    {
        DestroyShiLUI();
        if (!isRegiestSL)
        {
            isRegiestSL = true;
        }
    }

    private void DestroyShiLUI()
    {
        foreach (GameObject self in resourcesList)
        {
            DestroyImmediate(self.gameObject);
        }
    }

    private void SetJunLUI()
    {
        DestroyShiLUI();
    }

    /// <summary>
    /// Instantiates prefab under parent at unit scale and at the given local position.
    /// </summary>
    private GameObject getInst(GameObject parent, GameObject prefab, Vector3 v)
    {
        GameObject go = Instantiate(prefab) as GameObject;
        go.transform.parent = parent.transform;
        go.transform.localScale = new Vector3(1, 1, 1);
        go.transform.localPosition = v;
        return go;
    }

    /// <summary>
    /// Sets the text of the first label found on obj or its children, and returns obj so the call
    /// can be chained.
    /// </summary>
    private GameObject setLabelStr(GameObject obj, string textStr)
    {
        UILabel label = obj.gameObject.GetComponentInChildren<UILabel>();
        label.text = textStr;
        return obj;
    }

    //激活实力情报
    void OnActiveShiL()
    {
        // Acts only when this tab is now checked, then unchecks the other one.
        if (tables[0].isChecked)
        {
            SetShiLUI();
            tables[1].isChecked = false;
        }
    }

    //激活军令情报
    void OnActiveJunL()
    {
        if (tables[1].isChecked)
        {
            SetJunLUI();
            tables[0].isChecked = false;
        }

    }
}
