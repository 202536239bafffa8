/*
 * Holds references to the batch wash panel's check boxes and per-attribute row components.
 */
using UnityEngine;

/// <summary>
/// 批量洗炼
/// </summary>
public class UpgradeXiLianAll : MonoBehaviour {

    public UICheckbox[] checkBoxList;

    public UpgradeXiLianAllItem[] itemList;

    /// <summary>
    /// 设置item
    /// </summary>
    public void SetInfo() {
        for (int i = 0; i < itemList.Length; i++) {
            UpgradeXiLianAllItem item = itemList[i];
        }
    }

}
