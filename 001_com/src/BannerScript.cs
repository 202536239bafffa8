/*
 * Toggles parts of a banner (an arrow, and a flag object together with its name label) and removes
 * the whole banner object.
 */
using UnityEngine;

public class BannerScript : MonoBehaviour {
	
	public GameObject arrow;
	
	public GameObject qizi;
	
	public UILabel nl;
	
	public void Del ()
	{
		Utils.SetActive(gameObject, false);
		Destroy(gameObject);	
	}
	
	public void setInfo(bool isArrow)
	{
		Utils.SetActive(arrow, isArrow);
	}
	
	public void SetQiZhi(bool isActive, string name)
	{
		Utils.SetActive(nl.gameObject, isActive);	
		nl.text = name;
		Utils.SetActive(qizi, isActive);	
	}
}
