/*
 * Turns colour numbers into Unity Colors and keeps a table of colours for each trait. The table is
 * read lazily from the json/trait-color-mapping resource. The first trait lookup calls readXml,
 * which parses the "resource" array into two maps keyed by trait id. One map holds a Color; the
 * other holds an integer that Utils.byte2Int builds from alpha, red, green and blue, in that
 * order. The other methods map fixed state codes to fixed colours.
 */
using System;
using System.Collections.Generic;
using com.think;
using LitJson;
using UnityEngine;

public class Color_
{
    private const string JSON_RESOURCE_NAME = "json/trait-color-mapping";

    private const string Tag = "resource";

    private const string ID = "id";

    private const string RED = "red";

    private const string GREEN = "green";

    private const string BLUE = "blue";

    private const string ALPAH = "alpha";

    private static Dictionary<byte, Color> traitColorMap = new Dictionary<byte, Color>();

    private static Dictionary<byte, int> traitColorValues = new Dictionary<byte, int>();

    /// <summary>
    /// This flag is set even when the resource is missing, so the file is never read again. Lookups
    /// for ids that were not loaded then throw KeyNotFoundException.
    /// </summary>
    private static bool isLoaed = false;

    private static void readXml()
    {
        TextAsset _text = Resources.Load(JSON_RESOURCE_NAME) as TextAsset;
        if (_text != null)
        {
            JsonData data = JsonMapper.ToObject(_text.text);
            JsonData node = data[Tag];

            for (int i = 0, n = node.Count; i < n; i++)
            {

                byte id = Byte.Parse(node[i][ID].ToString());

                int red = int.Parse(node[i][RED].ToString());
                int green = int.Parse(node[i][GREEN].ToString());
                int blue = int.Parse(node[i][BLUE].ToString());

                // An entry with a fifth member takes it as alpha. Otherwise alpha is 255, fully
                // opaque.
                if(node[i].Count > 4){
					String _alpah = node[i][ALPAH].ToString();
					int alphaValue = Int32.Parse(_alpah);
					int value = Utils.byte2Int(new int[] {alphaValue,red,green,blue});
					// Dictionary.Add throws if an id appears twice in the file.
					traitColorMap.Add(id, GetColor(red,green,blue,alphaValue));
					traitColorValues.Add(id, value);
                	}else
                	{
					int value = Utils.byte2Int(new int[] { 255,red,green,blue});
					traitColorMap.Add(id, GetColor(red, green, blue));
					traitColorValues.Add(id, value);
                	}
            }


            data.Clear();
            data = null;
            _text = null;

        }

        isLoaed = true;
    }

    public static Color GetColor(int red, int green, int blue)
    {

        float _red = red / 255.0f;
        float _green = green / 255.0f;
        float _blue = blue / 255.0f;

        return new Color(_red, _green, _blue);
    }

    public static Color GetColor(int red, int green, int blue, int alpha)
    {

        float _red = red / 255.0f;
        float _green = green / 255.0f;
        float _blue = blue / 255.0f;
        float _alpha = alpha / 255.0f;
        return new Color(_red, _green, _blue, _alpha);
    }

    public static Color GetColor(int color)
    {

        // Reads the low 24 bits as 0xRRGGBB and ignores the top byte. For example, 0xFF8000 gives
        // red 255, green 128, blue 0.
        int red = (color & 0xff0000) >> 16;
        int green = (color & 0xff00) >> 8;
        int blue = color & 0xff;

        return GetColor(red, green, blue);
    }

    public static Color GetTraitColor(Byte id)
    {
        if (!isLoaed)
        {
            readXml();
        }
        return traitColorMap[id];
    }

    public static int GetTraitColorValue(Byte id)
    {
        if (!isLoaed)
        {
            readXml();
        }
        return traitColorValues[id];
    }

	public static string GetTraitColorStringValue(Byte id)
	{
		if (!isLoaed)
		{
			readXml();
		}
		int value = traitColorValues[id];
		// Gives lowercase hex with no leading zeros.
		string hex = Convert.ToString(value, 16);
		// An eight-digit string has a nonzero top byte; dropping its first two digits leaves six.
		// Shorter strings are returned without padding.
		if(hex.Length == 8){
			hex = hex.Substring(2);
		}
		return hex;
	}

    public static Color GetCdColor(int state)
    {
        // 0 is green, 1 is light blue, and 2 and any other value are red.
        switch (state)
        {
            case 0:
                return new Color(0, 1, 0);
            case 1:
                return new Color(0, 0.82f, 1);
            case 2:
                return new Color(1, 0, 0);
            default:
                return new Color(1, 0, 0);
        }
    }

    public static Color GetServerState(int state)
    {
        // 0 is grey, 1 green, 2 yellow, and 3 and any other value red.
        switch (state)
        {
            case 0:
                return new Color(0.6f, 0.6f, 0.6f);
            case 1:
                return new Color(0, 1, 0);
            case 2:
                return new Color(1, 1, 0.3f);
            case 3:
                return new Color(1, 0, 0);
            default:
                return new Color(1, 0, 0);
        }
    }
}
