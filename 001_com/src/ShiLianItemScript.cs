/*
 * Shows one trial stage with its name and troop bonus, yellow for the current stage and white
 * otherwise. It keeps one animation child, which is rebuilt only when the stage type changes.
 */
using UnityEngine;
using com.think.data;
using com.think.data.prefab;

public class ShiLianItemScript : MonoBehaviour {
    public ShiLianViewScript MParne { get; set; }
    public bool IsCurrent { get; set; }
    public int ShiLianType { get; set; }
    public int GeneralId { get; set; }
    public UILabel labelName, labelAddHp;
    GameObject objAni;
    public void SetShiLianInfo(string name, int addHp, int _shilianType, bool isCurrent, ShiLianViewScript mp) {
        labelName.text = name;
        Color c = isCurrent ? Color.yellow : Color.white;
        labelAddHp.color = c;
        labelName.color = c;
        labelAddHp.text = "兵力+" + addHp;
        // Passing 9999 always clears the animation and never creates one. Other types choose the
        // animation prefab by type % 5, e.g. 12 gives index 2.
        if (ShiLianType != _shilianType || _shilianType == 9999) {
            if (objAni != null) {
                GameObject.DestroyImmediate(objAni);
                objAni = null;
            }
            ShiLianType = _shilianType;
            if (_shilianType != 9999) {
                objAni = Utils.getInst(gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.SHiLIAN_ITEM_ANI + ShiLianType % 5));
            }
        }
        ShiLianType = _shilianType;
        MParne = mp;
        this.IsCurrent = isCurrent;
    }
}
