/// <summary>
/// Plain data holder that pairs an announcement title with its message text.
/// </summary>
public class AnnouncementDataItem
{
    public AnnouncementDataItem()
    {
    }

    public string title { get; set; }
    public string message { get; set; }
}
