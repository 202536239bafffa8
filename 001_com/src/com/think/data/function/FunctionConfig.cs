/*
 * FunctionItem holds one function entry's fields as plain properties, and Tag holds string
 * constants, several spelled like those properties. ToString builds a one-line text of type,
 * event, scene, notify, description and reward, leaving out Icon and LimitLevel.
 */
using System;
using System.Text;
using System.Xml.Schema;

namespace com.think.data.function
{
public class FunctionItem
{
    public FunctionItem ()
    {
    }

    public byte Type { set; get; }

    public int Event { set; get; }
    public Int16 Icon { set; get; }
    public int SceneId { set; get; }
    public int Notify { set; get; }
    public string Desc { set; get; }
    public string Reward { set; get; }
    public int LimitLevel { set; get; }

    /// <summary>
    /// A null Desc or Reward shows as nothing after its equals sign, since string concatenation
    /// treats null as empty.
    /// </summary>
    public override string ToString ()
    {
        StringBuilder buff = new StringBuilder ();
        buff.Append ("FunctionItem:type=" + Type);
        buff.Append (" event=" + Event);
        buff.Append (" SceneId=" + SceneId);
        buff.Append (" Notify=" + Notify);
        buff.Append (" Desc=" + Desc);
        buff.Append (" Reward=" + Reward);
        return buff.ToString ();
    }
}

internal class Tag
{
    public const string FUNCTION_MAPPING_NAME = "Function";
    public const string FUNCTION = "function";
    public const string TYPE = "type";
    public const string EVENT = "event";
    public const string ICON = "icon";
    public const string NOTIFY = "notify";
    public const string SCENE = "scene";
    public const string DESCRIPTION = "description";
    public const string REWARD = "reward";
    public const string LIMIT_LEVEL = "level";
}
}
