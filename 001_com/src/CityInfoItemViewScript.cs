using UnityEngine;

/// <summary>
/// Text and sprite name for one row in the city resource list.
/// </summary>
public class CityInfoItem
{
    public CityInfoItem(string content, string iconName)
    {
        Content = content;
        IconName = iconName;
    }
    public string Content { get; set; }
    public string IconName { get; set; }
}

public class CityInfoItemViewScript : MonoBehaviour
{
    public UILabel label;
    public UISprite icon;
    public CityInfoItem InfoItem
    {
        set
        {
            label.text = value.Content;
            icon.spriteName = value.IconName;
        }
    }
}
