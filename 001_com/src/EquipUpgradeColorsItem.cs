/// <summary>
/// Pairs an integer colorType with a string colorStr.
/// </summary>
public class EquipUpgradeColorsItem
{
    public EquipUpgradeColorsItem()
    {

    }
    public int colorType { get; set; }
    public string colorStr { get; set;}
}
