// BagItem is the scripts' other name for GoodsItem (a stack in PackageManager's bags), joined to
// it here for every file.
global using BagItem = com.think.data.cache.package.GoodsItem;
