using UnityEngine;


/// <summary>
/// Proclamation panel. The edit button is shown only to officers, through IsBigBoss.
/// </summary>
public class CountryAnnouncement : MonoBehaviour
{
    public GameObject MParnt { get; set; }
    public UILabel labelAnnouncement;
    //编辑按钮
    public GameObject buttonEditor;

    public int Clan_id { get; set; }

    public bool IsBigBoss
    {
        set
        {
            Utils.SetActive(buttonEditor.gameObject, value);
        }
    }

    public string Clan_notice
    {
        set
        {
            labelAnnouncement.text = value;
        }
    }

    void OnSubmit(string text)
    {
        labelAnnouncement.text = text;
        // Clan request type 3 saves the new proclamation for Clan_id. The label is updated locally
        // before any reply arrives.
        RequestFactory.SendClanRequest(3, Clan_id, null, text, 0,0,0);
    }
    void OnCLoseView()
    {
        MParnt.SendMessage("OnCLoseView", SendMessageOptions.DontRequireReceiver);
    }
}
