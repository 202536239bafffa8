/*
 * Static helpers shared across the game UI: time and duration text, number shortening with 万 and 亿
 * units, random digits, hex and byte conversions, GameObject activation, instantiation and layer
 * copying, and NGUI label and collider sizing. The ChangeGeneralSpriteIcon methods build an atlas
 * for each icon from the look2-atlas prefab and a material made from a Resources texture. The
 * first two cache that atlas by icon name in generalIcons; the first also counts users in
 * generalIconNums, and DelGeneralSpriteIcon destroys the atlas when that count reaches zero. The
 * third tracks its copies in generalIconCopies instead.
 */
using System;
using System.Text;
using System.Collections.Generic;
using com.think;
using com.think.io;
using com.think.data.cache.player;
using com.think.data.cache.package;
using com.think.messages;
using UnityEngine;

/// <summary>一些常用方法</summary>
public static class Utils
{
    #region 动画效果------------------------------------------------------------------------------------------
    public enum SwitchSceneType { Forward, Receivse, Zoom };
    #endregion
    
    /// <summary>
    /// Any exception from Connect is only logged, so callers get no failure signal from this
    /// method.
    /// </summary>
    public static void ConnectToServer(string url, int port)
    {
        try
        {
            SocketClient.instance.Connect(url, port);           
        }
        catch (Exception e)
        {
            Logger.Info("connect error:"+e.Message);
        }
    }

    /// <summary>获取层代码</summary>
    public static int GetLayerMask(String layerName)
    {
        // NameToLayer gives -1 for an unknown name; Math.Pow(2, -1) is 0.5, which casts to 0, an
        // empty mask. Layer 5 gives 32.
        int layer = LayerMask.NameToLayer(layerName);
        return (int)Math.Pow(2, layer);
    }
  
    /// <summary>获取当前时间，long，int</summary>
    public static long getCurrentTime()
    {
        // Only the low 32 bits of the encoded tick value survive the mask; divided by 10000 ticks
        // per millisecond, the result runs from 0 to 429496 and wraps about every seven minutes.
        long dt = DateTime.Now.ToBinary();
        dt &= 0xffffffff; // 后区的一部分时间
        dt /= 10000; // 转换为以毫秒来计
        return dt;
    }
    
    /// <summary>获取当前时间（00:00:00）</summary>
    public static string getCurrentTimeHHMMSS()
    {
        DateTime dt = DateTime.Now;
        int hour = dt.Hour;
        int minute = dt.Minute;
        int second = dt.Second;
        // Each field is padded to two digits: 9:05:03 gives "09:05:03".
        StringBuilder sb = new StringBuilder();
        if (hour < 10) sb.Append(0);
        sb.Append(hour);
        sb.Append(':');
        if (minute < 10) sb.Append(0);
        sb.Append(minute);
        sb.Append(':');
        if (second < 10) sb.Append(0);
        sb.Append(second);
        return sb.ToString();
    }
    
    /// <summary>创建充值订单号格式</summary>
    public static string createTradeNo()
    {
        // Builds yyyyMMddHHmmss from local time, then dash-separated publisher, server id, player
        // user id and account id, and ends with four random digits.
        StringBuilder sb = new StringBuilder();
        DateTime dt = DateTime.Now;
        int year = dt.Year;
        int month = dt.Month;
        int day = dt.Day;
        int hour = dt.Hour;
        int minute = dt.Minute;
        int second = dt.Second;
        sb.Append(year);
        if (month < 10)
            sb.Append(0);
        sb.Append(month);

        if (day < 10)
            sb.Append(0);
        sb.Append(day);

        if (hour < 10)
            sb.Append(0);
        sb.Append(hour);

        if (minute < 10)
            sb.Append(0);
        sb.Append(minute);

        if (second < 10)
            sb.Append(0);
        sb.Append(second);
        sb.Append("-");
        sb.Append(GameInfo.instance.Publisher);
        sb.Append("-");
        sb.Append(GameCache.server_id);
        sb.Append("-");
        sb.Append(GameCache.playerUserid);
        sb.Append("-");
        sb.Append(GameCache.accountId);
        sb.Append("-");
        for ( int i = 0;i<4;i++)
           sb.Append(GetRand(0,9));
        return sb.ToString();
    }
    
    /// <summary>获得时间串:小时:分:秒</summary>
    public static string GetDurationTimeString(int duration)
    {       
        // seconds
        int mins = duration % 60;
        // minutes        
        int seconds = (duration) / 60 % 60;
        // hours        
        int hours = (duration) / 3600;

        // mins holds the leftover seconds and seconds holds the minutes. The result is HH:MM:SS,
        // with the hours part left out when zero: 3725 gives "01:02:05", 125 gives "02:05", and
        // 45000 gives "12:30:00".
        string desStr = string.Empty;
        if (hours >= 10)
        {
            desStr += hours + ":";
        }
        else if (hours >= 1 && hours < 10)
        {
            desStr += "0" + hours + ":";
        }

        if (seconds >= 10)
        {
            desStr += seconds + ":";
        }
        else if (seconds >= 1 && seconds < 10)
        {
            desStr += "0" + seconds + ":";
        }
        else
        {
            desStr += "00:";
        }

        if (mins >= 10)
        {
            desStr += mins;
        }
        else
        {
            desStr += "0" + mins;
        }
        return desStr;
    }

    public static string GetDurationTimeString2(int duration)
    {
        // Whole hours and remaining minutes as 小时 and 分钟 text, dropping seconds and zero parts:
        // 3725 gives "1小时2分钟", and anything under 60 gives an empty string.
        int minute = (duration) / 60 % 60;
        int hour = (duration) / 3600;
        string times = string.Empty;
        if (hour >= 1)
        {
            times += hour + "小时";
        }
        if (minute >= 1)
        {
            times += minute + "分钟";
        }
        return times;
    }

    public static string GetDurationTimeString3(int duration)
    {
        // Over two days (172800 s) returns whole days with 天. Otherwise each non-zero part is
        // written unpadded and followed by ':': 3725 gives "1:2:5:", 3600 gives "1:", and 0 gives
        // an empty string.
        int maxTime = 60 * 60 * 24;
        if (duration  > maxTime * 2)
        {
            int day = duration / maxTime;
            return day + "天";
        }
        else
        {
            int hour = duration / 3600;
            int mins = duration % 60;
            int seconds = (duration) / 60 % 60;
            StringBuilder str = new StringBuilder();
            if (hour > 0)
            {
                str.Append(hour);
                str.Append(":");
            }
            if (seconds > 0)
            {
                str.Append(seconds);
                str.Append(":");
            }
            if (mins > 0)
            {
                str.Append(mins);
                str.Append(":");
            }
            return str.ToString();
        }
    }

    public static string GetDurationTimeString4(int duration)
    {
        // Same two-day cut-off; below it the result is always zero-padded HH:MM:SS, with hours up
        // to 48: 3725 gives "01:02:05" and 172800 gives "48:00:00".
        int maxTime = 60 * 60 * 24;
        if (duration > maxTime * 2)
        {
            int day = duration / maxTime;
            return day + "天";
        }
        else
        {
            int hour = duration / 3600;
            int mins = duration % 60;
            int seconds = (duration) / 60 % 60;
            StringBuilder str = new StringBuilder();
            if (hour < 10)
            {
                str.Append(0);
            }
            str.Append(hour);
            str.Append(":");
            if (seconds < 10)
            {
                str.Append(0);
            }
            str.Append(seconds);
            str.Append(":");
            if (mins < 10)
            {
                str.Append(0);
            }
            str.Append(mins);
            return str.ToString();
        }
    }
    
    public static string GetDurationTimeString5(int m_minute)
    {
        // The input is in minutes here: 125 gives "2小时5分钟" and 60 gives "1小时".
        int minute = m_minute % 60;
        int hour = m_minute / 60;
        string times = string.Empty;
        if (hour >= 1)
        {
            times += hour + "小时";
        }
        if (minute >= 1)
        {
            times += minute + "分钟";
        }
        return times;
    }
      
    /// <summary>数量缩小，如10000->10万</summary>
    public static string convertData(long data)
    {       
       // Below 100000 the number is returned as is. Below 10^8 it becomes whole 万, truncated, so
       // 123456 gives "12万". Larger numbers give whole 亿 plus the remaining 万 when the rest is
       // over 10000: 350000000 gives "3亿5000万", while 100010000 gives "1亿".
       if(data < 100000) {
            return System.Convert.ToString(data);
       }
       
       StringBuilder sb = new StringBuilder();
       if(data < 100000000) {
           sb.Append(data/10000);
           sb.Append("万");
       }else {
           sb.Append(data/100000000);
           sb.Append("亿");
           long leftTenThou=data%100000000;
           if(leftTenThou>10000){
               sb.Append(leftTenThou/10000);
               sb.Append("万");
           }
       }

       return sb.ToString();
    }

    public static string dataConversion(long data)
    {
        if (data < 100000)
        {
            return System.Convert.ToString(data);
        }
        // From 100000 up the value becomes whole 万, truncated: 99999 stays "99999" and 123456
        // gives "12万".
        int wan = (int)(data / 10000);
        return wan+"万";
    }

    public static string dataConversions(long data)
    {
        // Above 10^8 the value is divided by 10^6 and then by 100 as a float, giving 亿 truncated
        // to two decimals: 123456789 gives 123, then 1.23, then "1.23亿". Exactly 10^8 goes to
        // dataConversion and gives "10000万".
        if (data > 100000000)
        {
            int yi = (int)(data / 1000000);
            float f = (float)yi/(float)100;
            return f + "亿";
        }
        else
        {
            return dataConversion(data);
        }
    }

    public static string dataConversion(int data, int minLength)
    {
        // Left-pads the digits with '0' up to minLength: (7, 3) gives "007"; longer numbers are
        // left as they are.
        StringBuilder str = new StringBuilder();
        str.Append(data);
        if (str.Length  < minLength)
        {
            int add = minLength - str.Length ;
            for (int i = 0; i < add; i++)
            {
                str.Insert(0, 0);
            }
        }
        return str.ToString();
    }

    /// <summary>
    /// A single shared instance avoids the repeated sequences that time-seeded Random objects
    /// created in quick succession would give.
    /// </summary>
    private static System.Random rand = new System.Random();
    public static int GetRand(int min, int max)
    {
        // n counts the values from min to max inclusive, so (0, 9) yields 0 to 9; Next() is never
        // negative, so the remainder is in [0, n). When max is min - 1, n is 0 and the modulo
        // throws DivideByZeroException.
        int n = max - min + 1;
        int result = rand.Next() % n;
        return min + result;
    }

    public static string toHex(byte b)
    {
        char[] hex_table = new char[] {'0','1','2','3','4','5','6','7','8', '9','A','B','C','D','E','F'};
        // High nibble first, then low: 0xAB gives "AB" and 0x0A gives "0A".
        string ret = string.Empty + hex_table[(0xf & (b >> 4))] + hex_table[(0xf & b)];
        return ret;
    }

    public static string toHex(byte[] data)
    {
        string ret =string.Empty;
        // Each byte is followed by a space, including the last: {1, 255} gives "01 FF ".
        for (int i = 0, n = data.Length; i < n; i++)
        {
            ret += toHex(data[i]);
            ret += " ";
        }
        return ret;
    }
    
    /// <summary>设置该物体状态及显示（SactiveSelf）</summary>
    public static void SetActive(GameObject o, bool state)
    {
        o.SetActive(state);
    }

    /// <summary>是否显示（isSelf属性是否勾选的显示）</summary>
    public static bool IsActive(GameObject o)
    {
        return Utils.IsActive(o,true);
    }
    
    /// <summary>是否显示（isSelf属性是否勾选的显示）</summary>
    public static bool IsActive(GameObject o,bool isSelf)
    {
        // is all parent active
        if (isSelf)
        {
            // With isSelf the object's own flag is read; otherwise activeInHierarchy is used,
            // which is false when any parent is inactive.
            return o.activeSelf;
        }
        return o.activeInHierarchy;
    }

    public static void clearChildren(Transform t)
    {
        // The count is read once. Destroy takes effect at the end of the frame, so the children
        // stay in place and GetChild(i) remains valid during the loop. Deactivating them first
        // hides them at once.
        int cCount = t.childCount;
        if (cCount > 0)
        {
            for (int i = 0; i < cCount; i++)
            {
                Utils.SetActive(t.GetChild(i).gameObject, false);
                UnityEngine.Object.Destroy(t.GetChild(i).gameObject);
            }
        }

    }
    
    /// <summary>装载后的物体按位置，符放方式，旋转放置，外部构建位置</summary>
    public static GameObject getInst(GameObject parentObj, UnityEngine.Object prefab, Transform trans)
    {
        // A prefab that is not a GameObject makes the as-cast null, and the next line then throws.
        // trans only supplies the local scale, position and rotation; unlike the five-argument
        // overload, the layer is not copied.
        GameObject instObject = UnityEngine.Object.Instantiate(prefab) as GameObject;
        instObject.transform.parent = parentObj.transform;
        if (trans != null)
        {
            instObject.transform.localScale = trans.localScale;
            instObject.transform.localPosition = trans.localPosition;
            instObject.transform.localRotation = trans.localRotation;
        }

        return instObject;
    }

    /// <summary>装载后的物体按位置，符放方式，旋转方式，构建在parentObj的子类</summary>
    public static GameObject getInst(GameObject parentObj, UnityEngine.Object prefab)
    {
        // Unit scale and zero local position, with the parent's own local rotation rather than
        // identity.
        return getInst(parentObj, prefab, new Vector3(1, 1, 1), Vector3.zero, parentObj.transform.localRotation);
    }

    /// <summary>装载后的物体按位置，符放方式，旋转方式，构建在parentObj</summary>
    public static GameObject getInst(GameObject parentObj, UnityEngine.Object prefab, Vector3 position)
    {
        return getInst(parentObj, prefab, new Vector3(1, 1, 1), position, parentObj.transform.localRotation);
    }

    /// <summary>装载后的物体按位置，放缩，偏移，旋转，构建在parentObj的子类</summary>
    public static GameObject getInst(GameObject parentObj, UnityEngine.Object prefab, Vector3 scale, Vector3 position, Quaternion rotation)
    {
        GameObject instObject = UnityEngine.Object.Instantiate(prefab) as GameObject;
        instObject.transform.parent = parentObj.transform;
        instObject.transform.localScale = scale;
        instObject.transform.localPosition = position;
        instObject.transform.localRotation = rotation;
        // The parent's layer is copied with NGUITools.SetLayer, which also covers children, only
        // when the parent is not on Default and the layers differ; under a Default parent the
        // prefab keeps its own layers.
        if (parentObj.layer != LayerMask.NameToLayer(defaultLayerName) && instObject.layer != parentObj.layer)
        {
            NGUITools.SetLayer(instObject, parentObj.layer);
        }
        return instObject;
    }

    private const string defaultLayerName = "Default";
    public static void SetLayer(GameObject parent, Transform child)
    {
        // Recursion stops at any child already on the parent's layer, so its descendants are not
        // visited even if their layers differ.
        if (child.gameObject.layer != parent.layer)
        {
            child.gameObject.layer = parent.layer;
            if (child.transform.GetChildCount() > 0)
            {
                for (int i = 0, n = child.transform.GetChildCount(); i < n; i++)
                {
                    SetLayer(parent, child.GetChild(i));
                }
            }
        }
    }  
       
    /// <summary>加载文件夹下，指定文件</summary>
    public static Texture LoadTextureAsResource(string path)
    {
        // path is relative to a Resources folder and has no extension; a missing asset or a
        // non-texture gives null.
        Texture t = Resources.Load(path) as Texture;
        return t;
    }

    /// <summary>
    /// Maps an icon name to its atlas instance, shared by every sprite showing that icon.
    /// </summary>
    private static Dictionary<string, GameObject> generalIcons = new Dictionary<string, GameObject>();
    /// <summary>
    /// How many sprites currently use each cached atlas; DelGeneralSpriteIcon destroys the atlas
    /// when this drops to zero.
    /// </summary>
    private static Dictionary<string, int> generalIconNums = new Dictionary<string, int>();

    public static void DelGeneralSpriteIcon(string iconName)
    {
        if (iconName != null)
        {
            // num stays 0 when the name has no count, so an uncounted name still destroys its
            // cached atlas. Otherwise a count of 2 drops to 1 and keeps the atlas, and the next
            // call removes it.
            int num = 0;
            if (generalIconNums.TryGetValue(iconName, out num))
            {
                num--;
                if (num <= 0)
                {
                    generalIconNums.Remove(iconName);
                }
                else
                {
                    generalIconNums[iconName] = num;
                }
            }   
            GameObject generalIcon = null;
            if (num <= 0 && generalIcons.TryGetValue(iconName, out generalIcon))
            {
                generalIcons.Remove(iconName);
                UnityEngine.Object.Destroy(generalIcon);
            }
        }
    }

    public static bool ChangeGeneralSpriteIcon(UISprite spriteIcon, string iconName)
    {
        if (!string.IsNullOrEmpty(iconName))
        {
            // The texture comes from Resources/Look/<iconName>; when it is missing the method
            // returns false and leaves the sprite unchanged.
            UnityEngine.Object tex  = Resources.Load("Look/" + iconName);
            if (tex!=null)
            {
                // A new material is made on each call and set on the shared atlas below, so every
                // sprite using that icon's atlas shows the newest material.
                Material tempMat = new Material(Shader.Find("Unlit/Transparent Colored"));

                tempMat.mainTexture = tex as Texture;

                UnityEngine.Object iconRoot = Resources.Load("Look/look2-atlas");

                GameObject tempGeneral = null;
                int num = 0;
                // An atlas that went with a closed game scene (a new login) is made again.
                if (!generalIcons.TryGetValue(iconName, out tempGeneral) || tempGeneral == null)
                {
                    // Unity's overloaded == treats a destroyed object as null, so a destroyed
                    // atlas is built again and its dictionary entry replaced.
                    tempGeneral = UnityEngine.Object.Instantiate(iconRoot) as GameObject;
                    tempGeneral.name = "general" + iconName;
                    generalIcons[iconName] = tempGeneral;
                    tempGeneral.transform.parent = SceneManager.Instance.cachedComponentParent;
                }
                // The count rises only when the sprite does not already show this atlas, so
                // re-skinning a sprite with the same icon does not count twice.
                if (generalIconNums.TryGetValue(iconName, out num))
                {
                    if (spriteIcon.atlas == null || spriteIcon.atlas.gameObject != tempGeneral)
                    {
                        num++;
                        generalIconNums[iconName] = num;
                    }
                }
                else
                {
                    // The first use of an icon name starts its count at 1.
                    num = 1;
                    generalIconNums.Add(iconName, num);
                }
                UIAtlas iconAtlas = tempGeneral.GetComponent<UIAtlas>();
                iconAtlas.spriteMaterial = tempMat;
                spriteIcon.spriteName = null;
                spriteIcon.atlas = iconAtlas;
                return true;
            }
            return false;
        }
        return false;
    }

    public static bool ChangeGeneralSpriteIcon2(UISprite spriteIcon, string iconName)
    {
        // Same atlas lookup and material swap as ChangeGeneralSpriteIcon, but generalIconNums is
        // left untouched, so sprites set this way add nothing to the count that
        // DelGeneralSpriteIcon decrements.
        if (!string.IsNullOrEmpty(iconName))
        {
            UnityEngine.Object tex = Resources.Load("Look/" + iconName);
            if (tex != null)
            {
                Material tempMat = new Material(Shader.Find("Unlit/Transparent Colored"));

                tempMat.mainTexture = tex as Texture;

                UnityEngine.Object iconRoot = Resources.Load("Look/look2-atlas");

                GameObject tempGeneral = null;
                // An atlas that went with a closed game scene (a new login) is made again.
                if (!generalIcons.TryGetValue(iconName, out tempGeneral) || tempGeneral == null)
                {
                    tempGeneral = UnityEngine.Object.Instantiate(iconRoot) as GameObject;
                    tempGeneral.name = "general" + iconName;
                    generalIcons[iconName] = tempGeneral;
                    tempGeneral.transform.parent = SceneManager.Instance.cachedComponentParent;
                }
                
                UIAtlas iconAtlas = tempGeneral.GetComponent<UIAtlas>();
                iconAtlas.spriteMaterial = tempMat;
                spriteIcon.spriteName = null;
                spriteIcon.atlas = iconAtlas;
                return true;
            }
            return false;
        }
        return false;
    }

    private static HashSet<GameObject> generalIconCopies = new HashSet<GameObject>();

    /// <summary>
    /// Instantiates a new atlas unless the sprite already shows one made here, which is then
    /// reused; neither cache keeps a record of it.
    /// </summary>
    public static bool ChangeGeneralSpriteIcon3(UISprite spriteIcon, string iconName)
    {
        if (!string.IsNullOrEmpty(iconName))
        {
            UnityEngine.Object tex = Resources.Load("Look/" + iconName);
            if (tex != null)
            {
                Material tempMat = new Material(Shader.Find("Unlit/Transparent Colored"));

                tempMat.mainTexture = tex as Texture;

                UnityEngine.Object iconRoot = Resources.Load("Look/look2-atlas");

                GameObject tempGeneral = null;
                // generalIconCopies holds only atlases made by this method. When the sprite
                // already shows one, its old material is destroyed and the atlas is reused, so
                // repeated calls on the same sprite keep a single copy.
                if (spriteIcon.atlas != null && generalIconCopies.Contains(spriteIcon.atlas.gameObject))
                {
                    tempGeneral = spriteIcon.atlas.gameObject;
                    UnityEngine.Object.Destroy(spriteIcon.atlas.spriteMaterial);
                }
                else
                {
                    tempGeneral = UnityEngine.Object.Instantiate(iconRoot) as GameObject;
                    generalIconCopies.Add(tempGeneral);
                }
                // Reused copies are renamed and reparented too, so the name always matches the
                // icon currently shown.
                tempGeneral.name = "general" + iconName;
                tempGeneral.transform.parent = SceneManager.Instance.cachedComponentParent;

                UIAtlas iconAtlas = tempGeneral.GetComponent<UIAtlas>();
                iconAtlas.spriteMaterial = tempMat;
                spriteIcon.spriteName = null;
                spriteIcon.atlas = iconAtlas;
                return true;
            }
            return false;
        }
        return false;
    }

    /// <summary>向ParentOf组件指定节点，向上查找parent，用于查找面板</summary>
    public static T findParent<T>(Transform trans,int maxParent) where T:MonoBehaviour
    {
        // Checks trans itself, then its ancestors; the count test runs after each check, so
        // maxParent 0 or 1 both check only the parent, and 2 checks the parent and grandparent.
        MonoBehaviour comp = trans.GetComponent<T>();
        if (comp != null)
        {
            return comp as T;
        }
        Transform tempParent = trans.parent;
        int count = 0;
        while (tempParent != null)
        {
            comp = tempParent.GetComponent<T>();
            if (comp != null)
            {
                return comp as T;
            }
            count++;
            if (count >= maxParent)
            {
                break;
            }
            tempParent = tempParent.parent;
        }
        return null;
    }

    public static Animation GetAnimation(GameObject parent)
    {
        // GetComponentInChildren skips inactive objects, so the parent is activated first if its
        // own flag is off; this leaves the parent active.
        if (!Utils.IsActive(parent))
        {
            Utils.SetActive(parent, true);
        }
        return parent.GetComponentInChildren<Animation>();
    }

    #region int to byte
    public static byte[] int2Byte(int i)
    {
        byte[] result = new byte[4];
        // Big-endian, most significant byte first: 0x01020304 gives {1, 2, 3, 4} and -1 gives four
        // 255s. The long mask keeps the top byte correct for negative values.
        result[0] = (byte)((i & 0xFF000000L) >> 24);
        result[1] = (byte)((i & 0x00FF0000) >> 16);
        result[2] = (byte)((i & 0x0000FF00) >> 8);
        result[3] = (byte)((i & 0x000000FF) >> 0);
        return result;
    }

    public static int byte2Int(int[] bytes)
    {
        // Inverse of int2Byte over an int array, each entry masked to its low 8 bits; null or any
        // length other than 4 gives 0.
        if ((bytes == null) || (bytes.Length != 4))
        {
            return 0;
        }
        else
        {
            return (((bytes[0] & 0xFF) << 24) | ((bytes[1] & 0xFF) << 16) | ((bytes[2] & 0xFF) << 8) | ((bytes[3] & 0xFF) << 0));
        }
    }
    #endregion

    /// <summary>替换文件如"{NAME}"替换为"&lt;&gt;"型</summary>
    public static string replace(string templete, string[] keys, params string[] datas)
    {
        string returnText = templete;
        // keys and datas are paired by index, so datas shorter than keys throws. Replacements run
        // in order, so a later key can match text inserted by an earlier value.
        for (int i = 0, j = keys.Length; i < j; i++)
        {
            returnText = returnText.Replace(keys[i], datas[i]);
        }
        return returnText;

    }
    
    /// <summary>替换文件如"{NAME}"替换为"&lt;&gt;"型</summary>
    public static string replace(string templete, string keys, string data)
    {
        string returnText = templete;
        returnText = returnText.Replace(keys, data);
        return returnText;
    }

    /// <summary>计算Label宽</summary>
    public static float LabelWidth(UILabel labell)
    {
        Bounds getBound = NGUIMath.CalculateRelativeWidgetBounds(labell.transform);
        // The width is the bounds width plus a quarter of it (extents is half the size, halved
        // again), times the local x scale: a size of 100 at scale 1 gives 125.
        float realFrameX = (getBound.size.x + getBound.extents.x / 2) * labell.cachedTransform.localScale.x;
        return realFrameX;
    }

    /// <summary>计算Label高</summary>
    public static float LabelHeight(UILabel labell)
    {
        Bounds getBound = NGUIMath.CalculateRelativeWidgetBounds(labell.transform);
        // Same rule on y: a height of 40 at scale 2 gives (40 + 10) × 2 = 100.
        float realFrameY = (getBound.size.y + getBound.extents.y / 2) * labell.cachedTransform.localScale.y;
        return realFrameY;
    }

    /// <summary>Color转换成string，按16进制</summary>
    public static string ColorToStringBy16(Color c)
    {
        // Channels in 0..1 are scaled to 255, truncated and written as two lower-case hex digits
        // each: (1, 0.5, 0) gives 255, 127, 0, which gives "ff7f00".
        int r = (int)(c.r * 255);
        int g = (int)(c.g * 255);
        int b = (int)(c.b * 255);
        StringBuilder sb = new StringBuilder();
        if (r < 16)
            sb.Append(0);
        sb.Append(System.Convert.ToString(r, 16));
        if (g < 16)
            sb.Append(0);
        sb.Append(System.Convert.ToString(g, 16));
        if (b < 16)
            sb.Append(0);
        sb.Append(System.Convert.ToString(b, 16));
        return sb.ToString();
    }

    /// <summary>GUI容错范围加大点击区域</summary>
    public static BoxCollider EnlargeBox(GameObject o, Vector3 v3)
    {
        BoxCollider box = o.GetComponent<BoxCollider>();
        if (box != null)
        {
            // Each axis of the collider is multiplied by the matching factor; without a
            // BoxCollider nothing changes and null is returned.
            Vector3 v = new Vector3(box.size.x * v3.x, box.size.y * v3.y, box.size.z * v3.z);
            box.size = v;
        }
        return box;
    }

    /// <summary>以5月30日 15：41的形式返回时间</summary>
    public static string GetDataByLong(long longTime)
    {
        // longTime is read as milliseconds since the Unix epoch (× 10000 ticks) and moved by a
        // fixed 8 hours; month, day, hour and minute are written unpadded.
        DateTime dt = new DateTime((longTime * 10000) + new DateTime(1970, 1, 1).Ticks);
        dt = dt.AddHours(8);
        StringBuilder sb = new StringBuilder();
        sb.Append(dt.Month).Append("月").Append(dt.Day).Append("日")
            .Append(" ").Append(dt.Hour).Append(":").Append(dt.Minute);
        return sb.ToString();
    }

    public static int GetIntData(byte high, byte low, byte b, byte c)
    {
        // Packs the four bytes big-endian, first argument highest: (0, 0, 1, 2) gives 258.
        return high << 24 | low << 16 | b << 8 | c;
    }

    /// <summary>强化等级转换成ICON Id</summary>
    /// <param name="intensifyLv">强化等级</param>
    /// <returns></returns>
    public static int GetProductionIconByLv(int intensifyLv)
    {
        // Rounds level / 10 up: levels 1 to 10 give 1, 11 gives 2, and 0 gives 0.
        int iconInt = intensifyLv / 10;
        if ((intensifyLv % 10) != 0) iconInt++;
        return iconInt;
    }

    /// <summary>强化等级转换成BG BG为图中的背景板</summary>
    /// <param name="intensifyLv">强化等级</param>
    /// <returns></returns>
    public static string GetItemIntensifyIconByView(int intensifyLv)
    {
        // Fills Param.Key_1 in the template with the icon number worked out from the level.
        return replace(Param.Item_Intensify_Lv_Icon_By_View, Param.Key_1, Convert.ToString(GetProductionIconByLv(intensifyLv)));
    }

    /// <summary>强化等级转换成Bg，Bg为物品等级外的那个木质底框</summary>
    /// <param name="intensifyLv">强化等级</param>
    /// <returns></returns>
    public static string GetItemIntensifyIconByItem(int intensifyLv)
    {
        return replace(Param.Item_Intensify_Lv_Icon_By_Item, Param.Key_1, Convert.ToString(GetProductionIconByLv(intensifyLv)));
    }

    public static void SaveScreenshot(string path)
    {
        // Unity captures at the end of the current frame, so the file is not there as soon as this
        // call returns.
        Application.CaptureScreenshot(path);
    }

    // 按name排序
    public static int SortByNameTrans(Transform a, Transform b)
    {
        // Returns a culture-aware name comparison suited to List.Sort comparison delegates.
        return string.Compare(a.name, b.name);
    }

    // 按name排序
    public static int SortByNameTrans(Component a, Component b)
    {
        return string.Compare(a.name, b.name);
    }   

    /// <summary>背包中指定物品的数量</summary>
    public static int FindGoodsCountInPackage(int m_itemID)
    {
        // Returns Nums of the first bag slot whose ItemId matches; other slots with the same item
        // are not added. Without a package or a match the result is 0.
        PackageItem pack = PackageManager.instance.piPack;
        if (pack != null)
        {
            List<GoodsItem> bags = pack.Bags;
            for (int i = 0, n = bags.Count; i < n; i++)
            {
                BagResponse response = bags[i].Response;
                if (response != null && response.ItemId == m_itemID)
                {
                    return response.Nums;
                }
            }
        }
        return 0;
    }
}
