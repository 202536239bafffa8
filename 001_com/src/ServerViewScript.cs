/*
 * Server selection view. From start it asks the server for the list every 2 seconds until a
 * ServerListResponse is assigned, then rebuilds its tables after a short delay. New servers fill
 * tableNew and servers already played fill tableLast. The remaining entries of the new list go
 * into tableNew2, which is built on first expansion and only toggled afterwards. Every entry gets
 * this view as its parent, so it can close the view after a choice.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;

public class ServerViewScript : SceneViewer
{
	public UITable tableNew;
	public UITable tableNew2;
	public UITable tableLast;
	public GameObject prefabServerListItem;
    public GameObject laseNew2;
    public UILabel labelOpenTip;

	/// <summary>
	/// isOpen tracks whether tableNew2 is shown; lsAdd records that its entries were already built.
	/// </summary>
	bool isOpen = false;
	bool lsAdd = false;

	/// <summary>
	/// Set once a list arrives, so a repeat that is still queued sends no further request.
	/// </summary>
	bool receiveData = false;

	ServerListResponse	response;

	protected override void _OnStart ()
	{
		base._OnStart ();
		
		OnSendServers();		
	}

    private void OnSendServers()
	{
		// The first request goes out immediately, then one every 2 seconds.
		InvokeRepeating("sendRequestHelper", 0.0f, 2.0f);
	}

	private void sendRequestHelper()
	{
		if (!receiveData)
			RequestFactory.GetServerRequest((int)ServerRequestType.GET_SERVERLIST_RQUEST, GameCache.server_id, "0", 0, 0);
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
            receiveData = true;
            CancelInvoke("sendRequestHelper");
            // Init runs 0.9 seconds later, not inside the setter.
            Invoke("Init", 0.9f);
        }
    }

    void OnOpenList()
    {
        isOpen = !isOpen;
        Utils.SetActive(tableNew2.gameObject, isOpen);
        if (labelOpenTip != null)
        {
            labelOpenTip.text = isOpen ? "收起" : "显示更多";
        }

        // Entries are built only on the first opening, and later toggles just show or hide the
        // table; a response must already be set.
        if (isOpen && !lsAdd)
        {
            lsAdd = true;
            foreach (ServerResponse server in response.NewServerResponseList)
            {
                if (!server.IsNewServer)
                {
                    GameObject go = Utils.getInst(tableNew2.gameObject, prefabServerListItem);
                    ServerItemInfoScript si = go.GetComponent<ServerItemInfoScript>();
                    si.mParnt = this;
                    si.Response = server;
                }
            }

            tableNew2.repositionNow = true;
        }

    }

	private void clearServerList()
	{
		
		// The count is read once, and Destroy takes effect only at the end of the frame, so
		// GetChild(i) still sees every child during the loop; deactivating hides each one at once.
		int childs = tableNew.transform.GetChildCount();
		if(childs > 0)
		{
			for(int i = 0 ; i < childs ; i++)
			{
				Transform t = tableNew.transform.GetChild(i);
				Utils.SetActive(t.gameObject , false);
				Destroy(t.gameObject);
			}
		}

		childs = tableNew2.transform.GetChildCount();
		if(childs > 0)
		{
			for(int i = 0 ; i < childs ; i++)
			{
				Transform t = tableNew2.transform.GetChild(i);
				Utils.SetActive(t.gameObject , false);
				Destroy(t.gameObject);
			}
		}

		childs = tableLast.transform.GetChildCount();
		if(childs > 0)
		{
			for(int  i  =0 ; i < childs ; i++)
			{
				Transform t = tableLast.transform.GetChild(i);
				Utils.SetActive(t.gameObject , false);
				Destroy(t.gameObject);
			}
		}
	}

    void Init()
    {
		clearServerList();
        // Only entries flagged as new go here; the others wait for OnOpenList.
        if (response.NewServerResponseList != null && response.NewServerResponseList.Count > 0)
        {
            foreach (ServerResponse server in response.NewServerResponseList)
            {
				if(server.IsNewServer)
				{
                	GameObject go = Utils.getInst(tableNew.gameObject, prefabServerListItem);
                	ServerItemInfoScript si = go.GetComponent<ServerItemInfoScript>();
                	si.mParnt = this;
                	si.Response = server;
				}
            }
			tableNew.repositionNow = true;
        }
        if (response.HasLoginServerResponseList != null && response.HasLoginServerResponseList.Count > 0)
        {
            foreach (ServerResponse server in response.HasLoginServerResponseList)
            {
                GameObject go = Utils.getInst(tableLast.gameObject, prefabServerListItem);
                ServerItemInfoScript si = go.GetComponent<ServerItemInfoScript>();
                si.mParnt = this;
                si.Response = server;
            }

			tableLast.repositionNow = true;
        }
    }



}
