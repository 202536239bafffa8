/*
 * Builds a MapItem from a dungeon map's JSON text, fetched through the version controller under
 * the "dm-" prefix plus the scene id. Tag holds the JSON key names. The texture name, width and
 * height are required, while the backgrounds, cities and point groups sections are each optional.
 * Each section is copied field by field into the MapItem types, with numbers parsed from their
 * string form, and each JSON node is emptied once it has been read.
 */
using LitJson;
namespace com.think.game.map
{
/// <summary>
/// JSON key names and the file-name prefix for the map loader.
/// </summary>
internal class Tag
{
    public  const string JSON_FILE_NAME_DUNGEON = "pve/json/";
    /// <summary>
    /// Prefix for the map text name: scene 1001 is loaded as "dm-1001".
    /// </summary>
    public const string JSON_FILE_NAME = "dm-";
    public const string BACKGROUND_TEXTURE_NAME = "background_texture_name";
    public const string map_width = "map_width";
    public const string map_height = "map_height";
    public const string background_atlas_name = "background_atlas_name";
    /*background*/
    public const string SPRITE_TITLE = "backgrounds";
    public const string SPRITE_ATLAS_NAME = "atlas_name";
    public const string SPRITE_NAME = "sprite_name";
    public const string SPRITE_DEPTH = "depth";
    public const string position_x = "position_x";
    public const string position_y = "position_y";
    public const string position_z = "position_z";
    public const string flag_position_x = "flag_position_x";
    public const string flag_position_y = "flag_position_y";
    public const string flag_position_z = "flag_position_z";
    public const string scale_x = "scale_x";
    public const string scale_y = "scale_y";
    public const string scale_z = "scale_z";
    public const string rotation_x = "rotation_x";
    public const string rotation_y = "rotation_y";
    public const string rotation_z = "rotation_z";
    public const string rotation_w = "rotation_w";
    /*city*/
    public const string CITY_TITLE = "cities";
    public const string CITY_INDEX = "index";
    public const string CITY_SPRITE_NAME = "sprite_name";
    /*pointGroup*/
    public const string POINTGROUP_TITLE = "pointGs";
    public const string POINTGROUP_FROM = "from";
    public const string POINTGROUP_TO = "to";
    /*point*/
    public const string POINT_TITLE = "points";
    public const string POINT_INDEX = "index";
    public const string color_a = "color_a";
    public const string color_r = "color_r";
    public const string color_g = "color_g";
    public const string color_b = "color_b";
}
public class MapLoader
{
    public MapLoader()
    {
    }
    /// <summary>
    /// Returns null for missing or empty text without parsing. Nothing is cached, so every call
    /// fetches and parses the text again.
    /// </summary>
    public static MapItem load(int dungeonSceneId)
    {
        string text = SceneManager.Instance.versionController.loadText(Tag.JSON_FILE_NAME + dungeonSceneId);
        if (!string.IsNullOrEmpty(text))
        {
            return load(text);
        }
        return null;
    }
    /// <summary>
    /// Numbers go through int.Parse or float.Parse on each node's string form, so a non-numeric
    /// value throws a FormatException and no MapItem is returned.
    /// </summary>
    public static MapItem load(string text)
    {
        MapItem mapItem = new MapItem();
        JsonData data = JsonMapper.ToObject(text);
        mapItem.background_texture_name = data[Tag.BACKGROUND_TEXTURE_NAME].ToString();
        mapItem.map_width = int.Parse(data[Tag.map_width].ToString());
        mapItem.map_height = int.Parse(data[Tag.map_height].ToString());
        // Reused as the element count of each section in turn.
        int iCount = 0;
        // ContainsKey makes the section optional: with no backgrounds key, the whole block is
        // skipped and background_atlas_name stays unset.
        JsonData backgroundsNode = data.ContainsKey(Tag.SPRITE_TITLE) ? data[Tag.SPRITE_TITLE] : null;
        if (backgroundsNode != null)
        {
            // The atlas name is read only when backgrounds are present, and it is then required.
            mapItem.background_atlas_name = data[Tag.background_atlas_name].ToString();
            iCount = backgroundsNode.Count;
            // An empty backgrounds array leaves the list null rather than empty.
            if (iCount > 0)
            {
                mapItem.backgrounds = new System.Collections.Generic.List<MapItem.Sprite>();
                for (int i = 0; i < iCount; i++)
                {
                    JsonData spriteNode = backgroundsNode[i];
                    MapItem.Sprite sprite = new MapItem.Sprite();
                    // Every sprite key from sprite_name to color_b must be present; none has a
                    // default.
                    sprite.sprite_name = spriteNode[Tag.SPRITE_NAME].ToString();
                    sprite.depth = int.Parse(spriteNode[Tag.SPRITE_DEPTH].ToString());
                    sprite.position_x = float.Parse(spriteNode[Tag.position_x].ToString());
                    sprite.position_y = float.Parse(spriteNode[Tag.position_y].ToString());
                    sprite.position_z = float.Parse(spriteNode[Tag.position_z].ToString());
                    sprite.scale_x = float.Parse(spriteNode[Tag.scale_x].ToString());
                    sprite.scale_y = float.Parse(spriteNode[Tag.scale_y].ToString());
                    sprite.scale_z = float.Parse(spriteNode[Tag.scale_z].ToString());
                    sprite.rotation_x = float.Parse(spriteNode[Tag.rotation_x].ToString());
                    sprite.rotation_y = float.Parse(spriteNode[Tag.rotation_y].ToString());
                    sprite.rotation_z = float.Parse(spriteNode[Tag.rotation_z].ToString());
                    sprite.rotation_w = float.Parse(spriteNode[Tag.rotation_w].ToString());
                    sprite.color_a = float.Parse(spriteNode[Tag.color_a].ToString());
                    sprite.color_r = float.Parse(spriteNode[Tag.color_r].ToString());
                    sprite.color_g = float.Parse(spriteNode[Tag.color_g].ToString());
                    sprite.color_b = float.Parse(spriteNode[Tag.color_b].ToString());
                    mapItem.backgrounds.Add(sprite);
                }
            }
            // Emptied after copying; nothing reads this node again.
            backgroundsNode.Clear();
            backgroundsNode = null;
        }
       
        // Each city needs its index, sprite name, position and flag position keys.
        JsonData citiesNode = data.ContainsKey(Tag.CITY_TITLE) ? data[Tag.CITY_TITLE] : null;
        if (citiesNode != null)
        {
            iCount = citiesNode.Count;
            if (iCount > 0)
            {
                mapItem.cities = new System.Collections.Generic.List<MapItem.City>();
                for (int i = 0; i < iCount; i++)
                {
                    JsonData cityNode = citiesNode[i];
                    MapItem.City city = new MapItem.City();
                    // The index comes from the data, not from the array position; the list keeps
                    // file order.
                    city.index = int.Parse(cityNode[Tag.CITY_INDEX].ToString());
                    city.sprite_name = cityNode[Tag.CITY_SPRITE_NAME].ToString();
                    city.position_x = float.Parse(cityNode[Tag.position_x].ToString());
                    city.position_y = float.Parse(cityNode[Tag.position_y].ToString());
                    city.position_z = float.Parse(cityNode[Tag.position_z].ToString());
                    city.flag_position_x = float.Parse(cityNode[Tag.flag_position_x].ToString());
                    city.flag_position_y = float.Parse(cityNode[Tag.flag_position_y].ToString());
                    city.flag_position_z = float.Parse(cityNode[Tag.flag_position_z].ToString());
                    mapItem.cities.Add(city);
                }
            }
            citiesNode.Clear();
            citiesNode = null;
        }
       
        // Each group needs from, to, a position and a points array; points has no presence check,
        // unlike the sections.
        JsonData pointGroupsNode = data.ContainsKey(Tag.POINTGROUP_TITLE) ? data[Tag.POINTGROUP_TITLE] : null;
        if (pointGroupsNode != null)
        {
            iCount = pointGroupsNode.Count;
            if (iCount > 0)
            {
                // Reset for each group from that group's points array.
                int jCount = 0;
                mapItem.pointGs = new System.Collections.Generic.List<MapItem.PointGroup>();
                for (int i = 0; i < iCount; i++)
                {
                    JsonData pointGroupNode = pointGroupsNode[i];
                    MapItem.PointGroup pointGroup = new MapItem.PointGroup();
                    pointGroup.from = int.Parse(pointGroupNode[Tag.POINTGROUP_FROM].ToString());
                    pointGroup.to = int.Parse(pointGroupNode[Tag.POINTGROUP_TO].ToString());
                    pointGroup.position_x = float.Parse(pointGroupNode[Tag.position_x].ToString());
                    pointGroup.position_y = float.Parse(pointGroupNode[Tag.position_y].ToString());
                    pointGroup.position_z = float.Parse(pointGroupNode[Tag.position_z].ToString());
                    JsonData pointsNode = pointGroupNode[Tag.POINT_TITLE];
                    jCount = pointsNode.Count;
                    // A group with zero points is still added, with its points left null.
                    if (jCount != 0)
                    {
                        pointGroup.points = new System.Collections.Generic.List<MapItem.Point>();
                        for (int j = 0; j < jCount; j++)
                        {
                            JsonData pointNode = pointsNode[j];
                            MapItem.Point point = new MapItem.Point();
                            // The point index also comes from the data rather than from its place
                            // in the array.
                            point.index = int.Parse(pointNode[Tag.POINT_INDEX].ToString());
                            point.position_x = float.Parse(pointNode[Tag.position_x].ToString());
                            point.position_y = float.Parse(pointNode[Tag.position_y].ToString());
                            point.position_z = float.Parse(pointNode[Tag.position_z].ToString());
                            pointGroup.points.Add(point);
                        }
                    }
                    mapItem.pointGs.Add(pointGroup);
                }
            }
            pointGroupsNode.Clear();
            pointGroupsNode = null;
        }
        // Empties the whole parsed tree before returning the map.
        data.Clear();
        data = null;
        return mapItem;
    }
}
}
