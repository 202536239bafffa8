using com.think.data.building;
using com.think.data.cache.package;
using com.think.data.cache.player;
using com.think.data.rule;
using Xunit;

// The building and rule tables that the building, bag, recruit and secret-skill screens read, and the
// version controller's list of the tables it loads.
public class TableTests
{
	[Fact]
	public void TheBuildingTableGivesEachBuildingItsButtons()
	{
		BuildingItem guanfu = BuildingFunctionManager.instance.GetBuildingItem((byte)BuildingEnum.GuanfuBuilding);
		Assert.Equal("官府", guanfu.Name);
		// BuildInfoViewScript.OnFunction: the barracks' second button conscripts with type 2
		FunctionItem conscript = BuildingFunctionManager.instance.GetBuildingItem(3).GetFunctionItem((int)ArmyEnum.BUILD_QINGCHAO);
		Assert.Equal(1, conscript.Index);
		Assert.Equal(0, conscript.SceneId);
		Assert.NotNull(BuildingFunctionManager.instance.GetBuildingItem((int)ConstructType.EquipProcessing));
		Assert.Null(BuildingFunctionManager.instance.GetBuildingItem(99));
	}

	[Fact]
	public void TheRuleTableGivesTheBagAndSecretSkillScreensTheirRules()
	{
		RuleManager rules = RuleManager.instance;
		AutoBuyItem weapon;
		Assert.True(rules.autoBuyItemMap.TryGetValue(0, out weapon));
		Assert.True(rules.autoBuyItemMap.ContainsKey(100));
		// MJViewScript indexes the list by Specialty_type; MiJiItemScript takes miji_type - 1 as it
		Assert.Equal((int)Specialty.ZHIMOU + 1, rules.GetMiJiList()[(int)Specialty.ZHIMOU].miji_type);
		Assert.Contains("6", rules.getRecruitNextGeneralTip(6));
		Assert.True(rules.minPlunderMapId > WorldManager.FIRST_START_MAP);
	}

	[Fact]
	public void AListedTableIsLoadedAnewOnlyWhenItsLastVersionIsHigher()
	{
		// VersionController loads a table from its url when IsUpgrade: the numbers are compared, not the text
		Assert.True(new VersionController.VersionItem { version_current = "9", version_last = "10" }.IsUpgrade());
		Assert.False(new VersionController.VersionItem { version_current = "10", version_last = "9" }.IsUpgrade());
		Assert.False(new VersionController.VersionItem { version_current = "1", version_last = "1" }.IsUpgrade());
	}
}
