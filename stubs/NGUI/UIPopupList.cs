// Stand-in for NGUI's UIPopupList: a list of choices and the chosen one.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
	public string selection;
}
