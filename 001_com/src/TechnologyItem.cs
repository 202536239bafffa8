/*
 * Holds references to a technology entry's stars, slider, labels and icon; its OnPress handler
 * does nothing.
 */
using UnityEngine;
using com.think.manager.dialog;

public class TechnologyItem : MonoBehaviour {

    public GeneralStar technologyStar;
    public UISlider technologySlider;
    public UILabel labelTechnologyTime;
    public UILabel labelTechnologyName;
    public UILabel labelTechnologyDesc;
    public UISprite spriteTechnologyIcon;
    

    void OnPress()
    { 
        
    }
}
