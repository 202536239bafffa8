using System.Collections.Generic;
using LitJson;
using UnityEngine;
using Thrift.Collections;

/// <summary>
/// 商店管理器
/// </summary>
public class ShopManager
{
	
	/// <summary>
	/// 商店右侧菜单配置json文件名称
	/// </summary>
	private static readonly string JSON_FILE_NAME = "ShopMenuConfig";
	
	/// <summary>
	/// 商店右侧菜单配置类，避免每次进商店都解析Json
	/// </summary>
	private ShopMenuConfig mShopMenuConfig = null;
	
	/// <summary>
	/// 商店右侧菜单配置Json的属性访问器
	/// </summary>
	public ShopMenuConfig ShopMenuConfigValue
	{
		get {
			
			// The JSON is parsed only once, on first read, and the result is reused for the life
			// of the singleton. Changes to the file are not picked up afterwards.
			if (mShopMenuConfig == null)
			{
				string ShopMenuConfigStr = SceneManager.Instance.versionController.loadText(JSON_FILE_NAME);
				mShopMenuConfig = LitJson.JsonMapper.ToObject<ShopMenuConfig>(ShopMenuConfigStr);
			}

			return mShopMenuConfig;
		}
	}
	
	/// <summary>
	/// 单例对象
	/// </summary>
	public static readonly ShopManager instance = new ShopManager();
	
	private ShopManager()
	{
	}


	public void test()
	{
		// a and b are paired by index, so they must be the same length. Only the first entry is
		// selected by default.
		byte[] a = new byte[]{5, 6, 7, 8};
		string[] b = new string[]{"热卖商品", "限时抢购", "铜钱商品", "打折专区"};
		List<ShopMenu> msl = new List<ShopMenu>();
		for (int i = 0; i < a.Length; i++) {
			ShopMenu sm = new ShopMenu();
			sm.shopMenuIcon = 0;
			sm.shopMenuType = a[i];
			sm.shopMenuName = b[i];
			if (i == 0) {
				sm.selection = true;
			}
			msl.Add(sm);
		}
		
		// This replaces any config already loaded, and the property will then never read the JSON
		// file.
		mShopMenuConfig = new ShopMenuConfig();
		mShopMenuConfig.version = "0.0.1";
		mShopMenuConfig.shopMenuList = msl;
	}


	/// <summary>
	/// 商店右侧菜单对应一个类
	/// </summary>
	public class ShopMenu
	{
		/// <summary>
		/// LitJson's ToObject builds this type through this public parameterless constructor and
		/// fills it through the public setters, so both must stay.
		/// </summary>
		public ShopMenu()
		{

		}
		/// <summary>
		/// 商品类型
		/// </summary>
		/// <value>The type of the shop menu.</value>
		public byte shopMenuType
		{
			get;
			set;
		}
		/// <summary>
		/// 商品类型名称
		/// </summary>
		/// <value>The name of the shop menu.</value>
		public string shopMenuName
		{
			get;
			set;
		}

		/// <summary>
		/// 商品类型图标
		/// </summary>
		/// <value>The icon of the shop menu.</value>
		public int shopMenuIcon
		{
			get;
			set;
		}

		/// <summary>
		/// 是否默认选中
		/// </summary>
		/// <value>The selection.</value>
		public bool selection
		{
			get;
			set;
		}
	}
	
	/// <summary>
	/// 商店右侧菜单对应一个类
	/// </summary>
	public class ShopMenuConfig
	{
		/// <summary>
		/// The JSON field names must match these property names exactly for LitJson to fill them.
		/// </summary>
		public ShopMenuConfig()
		{

		}
		/// <summary>
		/// 商品配置版本
		/// </summary>
		/// <value>The version.</value>
		public string version
		{
			get;
			set;
		}

		/// <summary>
		/// RigthMenu 集合
		/// </summary>
		/// <value>The shop menu list.</value>
		public List<ShopMenu> shopMenuList
		{
			get;
			set;
		}
	}
}
