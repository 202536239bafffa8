/*
 * Plain data holders for the general-choice screens. SSGemeralList carries guide ids and the list
 * of generals. SSGeneralItem carries one general's id, name, image ids and texts.
 */
using System.Collections.Generic;

public class SSGemeralList
{
    public int guideIdDisableFirstCloud{ get; set; }
    public int guideIdDisableAllCloud{ get; set; }
    public int guideIdGetFirstCity{ get; set; }
    public List<SSGeneralItem> generals{ set; get; }
}

public class SSGeneralItem
{
    public int generalId{ get; set; }
    public string generalName{ get; set; }
    public int generalIcon{ get; set; }
    /// <summary>
    /// Appended to "guide/" to load the portrait texture.
    /// </summary>
    public int generalImage{ get; set; }
    public int generalSpec{ get; set; }
    public string generalInfomation{ get; set; }
    public string generalTalk{ get; set; }
    public string generalSpecialDesc{ get; set; }
}
