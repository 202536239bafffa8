/*
 * Lays out server entries in a two-column grid below the current-server label. Servers already
 * logged into come first, then new servers, each section under its own heading. Positions are
 * computed top-down in local y, starting at the current-server label. Each entry is a prefab
 * instance that receives its ServerResponse.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;

public class ServerListInfoScript : MonoBehaviour
{
	public UILabel labelCurrentServer;
    public UILabel labelNewServer;
	
	public int labelX;
	public int labelH = 32;
	public int value = 20;
	public int buttonX1 = -154;
	public int buttonX2 = 114;
	public int buttonH = 163;
	
	public GameObject prefabServerListItem;
	
	ServerListResponse response;
	
	/// <summary>
	/// Both headings start hidden; Init shows them only for non-empty sections.
	/// </summary>
	void Awake()
	{
		NGUITools.SetActive(labelCurrentServer.gameObject, false);
        NGUITools.SetActive(labelNewServer.gameObject, false);
	}
	
    public ServerListResponse Response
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
		// Nothing is laid out while this object is inactive.
		if(Utils.IsActive(gameObject))
		{
			float ty = labelCurrentServer.gameObject.transform.localPosition.y;
			float dy = ty;
			if(response.HasLoginServerResponseList.Count > 0)
			{
				NGUITools.SetActive(labelCurrentServer.gameObject, true);
				// With the defaults, each heading takes labelH + value = 52 units before the first
				// row.
				dy -= (labelH + value);
				dy = AddServerList(response.HasLoginServerResponseList , dy);
				dy -= buttonH;
			}
			
			if(response.HasLoginServerResponseList.Count > 0)
			{
				labelNewServer.gameObject.transform.localPosition = new Vector3(labelNewServer.gameObject.transform.localPosition.x , dy , labelNewServer.gameObject.transform.localPosition.z);
				NGUITools.SetActive(labelNewServer.gameObject, response.HasLoginServerResponseList.Count > 0 && response.NewServerResponseList.Count > 0);
				dy -= (labelH + value);
			}
			
			dy = AddServerList(response.NewServerResponseList , dy);
			
		}
		
	}
	
	private float AddServerList(List<ServerResponse> serverList , float ty)
	{
		if(serverList.Count > 0)
		{
			AddServerItem(serverList[0] , buttonX1 , ty);
			ty -= buttonH;
			// Item 0 sits alone on the first row; after it, odd indices go left and even indices
			// go right, moving down a row after each even index. With buttonH 163 and a start of
			// 0, three items land at (X1, 0), (X1, -163) and (X2, -163), and -326 is returned.
			for(int i = 1 ; i < serverList.Count ; i++)
			{
				AddServerItem(serverList[i] , i%2 == 1 ? buttonX1 : buttonX2,ty);
				if(i % 2 == 0)
				{
					ty-= buttonH;
				}
			}
		}
		return ty;
		
	}
	
	private void AddServerItem(ServerResponse response , float x , float y)
	{
		GameObject go = Utils.getInst(gameObject , prefabServerListItem);
		go.transform.localPosition = new Vector3(x, y,go.transform.localPosition.z);
		ServerItemInfoScript si = go.GetComponent<ServerItemInfoScript>();
		si.Response = response;
	}

}
