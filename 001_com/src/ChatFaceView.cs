/*
 * Emoticon picker. On start it creates one item for each id from startId to endId inclusive,
 * groups the items as radio buttons, gives each this view as Viewer and repositions the table. The
 * caller must set Input before an item is chosen.
 */
using UnityEngine;

public class ChatFaceView : SceneViewer
{
    public GameObject prefabFaceItem;

    public UITable table;

	public UIInput Input { get; set; }

    /// <summary>
    /// Static so that items can turn their id into a table index.
    /// </summary>
    public static int startId = 12100;
    private int endId = 12134;

    protected override void _OnStart()
    {
        base._OnStart();

        Init();
    }

    private void Init()
    {
		for (int i = startId; i <= endId; i++)
		{
			GameObject objFaceItem = Utils.getInst(table.gameObject, prefabFaceItem);
			
			UICheckbox checkBox = objFaceItem.GetComponent<UICheckbox>();
            checkBox.radioButtonRoot = table.transform;
			
			ChatFaceItemView objViewer = objFaceItem.GetComponent<ChatFaceItemView>();
			objViewer.Viewer = this;
			objViewer.IconId = i;
			
		}
        table.Reposition();
    }

	
}
