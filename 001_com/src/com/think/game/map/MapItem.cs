/*
 * Plain data holders for one dungeon map as MapLoader.load fills them: map size and background
 * texture, plus lists of background sprites, cities and point groups, each group holding its own
 * points. The three lists, and a group's points, stay null rather than empty when the map text has
 * none.
 */
using System.Collections.Generic;
namespace com.think.game.map
{
public class MapItem
{
    public MapItem()
    {
	}
    public string version {get;set;}
    public string background_texture_name{get;set;}
    public int map_width{get;set;}
    public int map_height{get;set;}
    public string background_atlas_name{get;set;}
    public List<Sprite> backgrounds{get;set;}
    public List<City> cities{get;set;}
    public List<PointGroup> pointGs{get;set;}

    /// <summary>
    /// One background sprite with its depth, position, scale, four rotation components and RGBA
    /// color, all copied straight from the map text.
    /// </summary>
    public class Sprite
    {
        public Sprite()
        {
        }
        public string sprite_name { get; set; }
        public int depth { get; set; }
        public float position_x { get; set; }
        public float position_y { get; set; }
        public float position_z { get; set; }
        public float scale_x { get; set; }
        public float scale_y { get; set; }
        public float scale_z { get; set; }
        public float rotation_x { get; set; }
        public float rotation_y { get; set; }
        public float rotation_z { get; set; }
        public float rotation_w { get; set; }
        public float color_a { get; set; }
        public float color_r { get; set; }
        public float color_g { get; set; }
        public float color_b { get; set; }
	}
	/// <summary>
	/// A city's sprite and position, with a separate position for its flag.
	/// </summary>
	public class City
	{
        public City(){
		}
		public int index{get;set;}
		public string sprite_name{get;set;}
		public float position_x{get;set;}
		public float position_y{get;set;}
		public float position_z{get;set;}
        public float flag_position_x { get; set; }
        public float flag_position_y { get; set; }
        public float flag_position_z { get; set; }
        public string flag_name { set; get; }
        public string flag_name_prefix { set; get; }
	}
	/// <summary>
	/// A from and to pair with a position and its points in file order.
	/// </summary>
	public class PointGroup
	{
        public PointGroup(){
		}
		public int from {get;set;}
		public int to {get;set;}
		public float position_x{get;set;}
		public float position_y{get;set;}
		public float position_z{get;set;}
		public List<Point> points{get;set;}
	}
	public class Point
	{
        public Point(){
		}
		public int index{get;set;}
		public float position_x{get;set;}
		public float position_y{get;set;}
		public float position_z{get;set;}
	}
}
}
