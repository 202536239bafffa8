/*
 * Places a city item for each position in a response onto fixed slots, and opens a city's info
 * view when its item is selected. _OnAwake caches the children of citiesParent as slots before any
 * item is added, so slot indices refer only to those original children. Init puts each position at
 * the slot given by its Index and tags its button with Index + 1. Selection maps the key event
 * back to the position.
 */
using com.think.messages;
using Think;
using UnityEngine;

public class CityAreaViewScript : SceneViewer
{
    public GameObject citiesParent;
    public GameObject prefabCityItem;

    private Transform[] citiesTrans;
    private UIButtonEventScript[] cities;
    private CtiyAreaResponse response;
    /// <summary>
    /// Declared new, hiding any Response member of the base viewer.
    /// </summary>
    public new CtiyAreaResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
            Init();
        }
    }

    protected override void _OnAwake()
    {
        base._OnAwake();
        int length = citiesParent.transform.GetChildCount();
        citiesTrans = new Transform[length];
        for (int i = 0; i < length; i++)
        {
            citiesTrans[i] = citiesParent.transform.GetChild(i);
        }
    }

    /// <summary>
    /// Closes this viewer, then returns to the previous scene.
    /// </summary>
    public override void OnBack()
    {
        base.OnBack();
        SceneManager.BackScene();
    }

    private void Init()
    {
        if (response != null && response.PositionResponseList != null)
        {
            foreach (PositionResponse item in response.PositionResponseList)
            {
                // item.Index must fall within the cached slot count.
                GameObject inst = Utils.getInst(citiesParent, prefabCityItem, citiesTrans[item.Index]);
                inst.GetComponentInChildren<UILabel>().text = item.Signal;
                UIButtonEventScript button = inst.GetComponentInChildren<UIButtonEventScript>();
                button.receiver = gameObject;
                button.functionName = "OnSelectionCityItem";
                button.keyEvent = item.Index + 1;
            }
        }
    }

    /// <summary>
    /// Linear search that returns the first position with the given index, or null.
    /// </summary>
    private PositionResponse getPositionResponse(int index)
    {
        if (response != null && response.PositionResponseList != null)
        {
            foreach (PositionResponse item in response.PositionResponseList)
            {
                if (item.Index == index)
                    return item;
            }
        }
        return null;
    }

    private void OnSelectionCityItem(int keyEvent)
    {
        //view the city info
        PositionResponse position = getPositionResponse(keyEvent - 1);
        if (position != null)
        {
            AreaCityInfoViewScript view = SceneManager.loadScene<AreaCityInfoViewScript>(6012);
            if (view != null)
            {
                view.Response = position;
            }
        }
    }
}
