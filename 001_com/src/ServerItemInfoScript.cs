/*
 * One entry in a server list. Setting Response fills in the name, the state label and the
 * new-server marker. A click sends the player into that server or to role creation, then closes
 * the parent list.
 */
using UnityEngine;
using com.think.messages;

public class ServerItemInfoScript : MonoBehaviour
{
    public UILabel labelServerName;
    public UILabel labelServerState;
    public UISprite spriteTuiJian;
    ServerResponse response;

    public ServerViewScript mParnt
    {
        get;
        set;
    }

    public ServerResponse Response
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
    /// <summary>
    /// Indexed by response.State, so states must be 0 to 3; state 0 is maintenance, which OnSend
    /// refuses.
    /// </summary>
    string[] serverStater = new string[] { "维护", "通畅", "良好", "爆满" };
    private void Init()
    {
        labelServerName.text = response.Server_name;//服务器名
        // The collider is sized to the name label and then disabled, so the label does not take
        // touches.
        BoxCollider bc = NGUITools.AddWidgetCollider(labelServerName.gameObject);
        bc.enabled = false;
        labelServerState.text = serverStater[response.State];
        labelServerState.color = Color_.GetServerState(response.State);
        Utils.SetActive(spriteTuiJian.gameObject, response.IsNewServer);
    }

    private void OnSend()
    {
        if (response != null)
        {
            if (response.State != 0)
            {
			    if(SceneManager.Instance.versionController.isMustUpdateApk())
			    {
				    SceneManager.Instance.versionController.openVersionDialog();
				    return;
			    }

			    GameCache.sResponse = response;
			    GameCache.server_id = response.Server_id;
			    // The server is cached before the branch, so both paths find it in GameCache.
			    if (response.IsHasRole)
			    {		
				    RequestFactory.GetServerRequest((int)ServerRequestType.ENTER_GAME_RQUEST, response.Server_id, "0", 0, 0);					
			    }
			    else
			    {
				    SceneManager.Instance.loadScene(PrefabComponentConst.PREFAB_PLAYER_VIEW_ID);
			    }
			    // mParnt must be assigned before a click, since OnBack is called on it whenever
			    // the click goes through.
			    mParnt.OnBack();
            }
        }
    }






}
