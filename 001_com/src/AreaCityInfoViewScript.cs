/*
 * Fills a city info panel from a position response and routes its buttons through OnFunc by key
 * event. Assigning Response sets the name and level and configures the buttons. The player's own
 * position gets two buttons with key events 1 and 2; any other position gets only the second
 * button, with key event 3.
 */
using Think;
using UnityEngine;

public class AreaCityInfoViewScript : SceneViewer
{
    private const string FUNCTION_NAME = "OnFunc";

    public UISprite spriteIcon;
    public UILabel labelName;
    public UILabel labelLevel;
    public UILabel labelT1;
    public UILabel labelT2;
    public UILabel labelB1;
    public UILabel labelB2;
    public UIButtonEventScript buttonT1;
    public UIButtonEventScript buttonT2;

    private com.think.messages.PositionResponse response;
    public com.think.messages.PositionResponse Response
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

    private void Init()
    {
        if (response != null)
        {
            labelName.text = response.Name;
            labelLevel.text = System.Convert.ToString(response.Lvl);
            // Both top labels are hidden in either case.
            Utils.SetActive(labelT1.gameObject, false);
            Utils.SetActive(labelT2.gameObject, false);
            if (response.IsSelf)
            {
                Utils.SetActive(buttonT1.gameObject, true);
                labelB1.text = "旗号";
                labelB2.text = "进入";

                buttonT1.keyEvent = 1;
                buttonT2.keyEvent = 2;
                buttonT1.functionName = FUNCTION_NAME;
                buttonT2.functionName = FUNCTION_NAME;
            }
            else
            {
                Utils.SetActive(buttonT1.gameObject, false);
                labelB2.text = "攻击";
                buttonT2.keyEvent = 3;
                buttonT2.functionName = FUNCTION_NAME;

            }
        }
    }

    /// <summary>
    /// Key event 1 does nothing, 2 loads scene 50102, and 3 builds a fight request for the
    /// position's owner and sends it through the request queue.
    /// </summary>
    private void OnFunc(int keyEvent)
    {
        switch (keyEvent)
        {
            case 1:
                break;
            case 2:
                SceneManager.loadScene(50102);
                break;
            case 3:
                com.think.io.RequestWrapper request;
                RequestFactory.GetPlayerFightRequest(out request, response.OwnerId);
                com.think.io.QueueCache.instance.sendRequest(request);
                break;
        }
    }

}
