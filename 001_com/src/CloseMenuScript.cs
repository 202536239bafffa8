/*
 * Hides the assigned menu as soon as this object is pressed down.
 */
using UnityEngine;

public class CloseMenuScript : MonoBehaviour {
    public GameObject menu;
	
    void OnPress(bool isPressed)
    {
        if (isPressed && menu != null)
        {
            Utils.SetActive(menu,false);
        }
    }
}
