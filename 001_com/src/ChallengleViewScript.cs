/*
 * Builds the challenge list when the scene starts. Each challenge-type function whose LimitLevel
 * the player has reached gets a grid row, wired to OnFunction through its Event, with its notify
 * id and ChallengeListItem data set. A press hands the event to FunctionManager and closes this
 * view.
 */
using UnityEngine;
using com.think.data.function;
using com.think.data.cache.player;

public class ChallengleViewScript : SceneViewer
{
    public GameObject prefabItem;

    public UIGrid grid;

    protected override void _OnStart()
    {
        base._OnStart();
        int level = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.playerLevel));
        System.Collections.Generic.List<FunctionItem> functions = FunctionManager.instance.getFunctions((byte)FunctionTypeEnum.CHALLENGLE_VIEW);
        foreach (var function in functions)
        {
            // A function whose LimitLevel is above the player's level is left out; at level 10,
            // LimitLevel 12 is skipped.
            if ( level < function.LimitLevel) {
				continue;	
			}
			
			GameObject obj = Utils.getInst(grid.gameObject, prefabItem);
			UIButtonEventScript btnEvent = obj.GetComponent<UIButtonEventScript>();
			btnEvent.receiver = this.gameObject;
			btnEvent.keyEvent = function.Event;
			FunctionNotify notify = obj.GetComponent<FunctionNotify>();
			notify.functionId = function.Notify;
			ChallengeListItem item = obj.GetComponent<ChallengeListItem>();
			item.Item = function;
        }
       
        // Flags the grid to lay out the new rows.
        grid.repositionNow = true;
    }

    private void OnFunction(int func)
    {
        FunctionManager.instance.OnFunction(func);
        OnBack();
    }
}
