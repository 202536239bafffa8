/*
 * Holds a version number and a list of EquipUpgradeColorsItem entries.
 */
using System.Collections.Generic;

public class EquipUpgradeColors
{
    public EquipUpgradeColors() { }
    public int version { get; set; }
    public List<EquipUpgradeColorsItem> colors { get; set; }

  	
}
