/*
 * List entry that holds one ClanInviteResponse and shows the award label only when Award is
 * non-null. On selection it sends itself to MParnt under functionName, which defaults to
 * OnSelection and can be replaced through FunctionName.
 */
using UnityEngine;
using com.think.messages;

public class CountryItem : MonoBehaviour {

    public UILabel labelResourse;
    public int index;
	public CountryEntranceView MParnt;
	
    private ClanInviteResponse response;
	public string FunctionName{
		set{functionName = value;}
	}
	private string functionName = "OnSelection";
    public ClanInviteResponse Response {
        get {
            return response;
        }
        set {
            response = value;
            if (response.Award != null) {
                Utils.SetActive(labelResourse.gameObject, true);
                labelResourse.text = response.Award;
            } else {
                Utils.SetActive(labelResourse.gameObject, false);
            }
        }
    }

    void OnSelection() {
		// DontRequireReceiver means nothing happens if MParnt has no matching method.
		MParnt.SendMessage(functionName, this, SendMessageOptions.DontRequireReceiver);
    }
}
