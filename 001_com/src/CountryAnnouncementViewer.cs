/*
 * Scene view whose write-only Clan_notice setter copies the given text into labelAnnouncement.
 */
using UnityEngine;

public class CountryAnnouncementViewer : SceneViewer {

    public UILabel labelAnnouncement;

    public string Clan_notice
    {
        set
        {
            labelAnnouncement.text = value;
        }
    }
}
