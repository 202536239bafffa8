/*
 * One slot cell that holds an optional item view and reports clicks on empty slots to a parent
 * object. Assigning dataViewer either destroys the old view (when given null) or stores the new
 * one. It then enables the cell's checkbox and collider only while the cell is empty. When the
 * checkbox turns on and no view is held, the cell sends its Index to MParnt through SendMessage,
 * using FunctionName.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.package;
public class PackageCell : MonoBehaviour {
    public int Index { get; set; }
    public byte Type { get; set; }
    public UISprite sprite;
    public UISprite sirpteAddTip;
    public GameObject MParnt { get; set; }
    private NewPackageItem pidvs;
    /// <summary>
    /// Defaults to OnActivatePackageCell; the parent is expected to define a method of this name
    /// that takes the index, but a missing receiver is tolerated.
    /// </summary>
    private string functionName = "OnActivatePackageCell";
    public string FunctionName
    {
        get { return functionName; }
        set { functionName = value; }
    }
    public void SetSpriteName(string spriteName)
    {
        if (sprite != null)
        {
            sprite.spriteName = spriteName;
        }
    }
    /// <summary>
    /// Unchecks the box every time, so a cell that is filled or emptied never stays selected.
    /// </summary>
    private void SetActive(bool isActive)
    {
		UICheckbox check=gameObject.GetComponent<UICheckbox>();
		check.isChecked = false;
        check.enabled = isActive;
        BoxCollider box = gameObject.GetComponent<BoxCollider>();
        box.enabled = isActive;
        if (isActive && Type == 1 && PackageManager.instance.piPack != null)
        {
            bool isAdd = false;
            for (int i = 0; i < PackageManager.instance.piPack.Bags.Count; i++)
            {
                //穿上的装备
                if (PackageManager.instance.piPack.Bags[i].Response.ItemDetail.BodyPart == i)
                {
                    isAdd = false; ;
                    break;
                }
            }
            Utils.SetActive(this.sirpteAddTip.gameObject, isAdd);
        }        
    }
    public NewPackageItem dataViewer
    {
        get { return pidvs; }
        set 
        {
            // Only a null assignment while a view is held destroys that view; assigning null to an
            // empty cell just leaves it empty.
            if (value == null && pidvs != null)
            {
                Utils.SetActive(pidvs.gameObject, false);
                Destroy(pidvs.gameObject);
                pidvs = null;
            }
            else
            {
                pidvs = value;
            }
            SetActive(pidvs == null);
        }
    }
    private void OnActivate(bool isChecked)
    {
        if (isChecked&&dataViewer==null)
        {
            if (MParnt != null)
            {
                MParnt.SendMessage(functionName, Index, SendMessageOptions.DontRequireReceiver); 
            }
        }
    }
}
