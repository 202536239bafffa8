/*
 * A single formation cell that holds at most one general view, can be locked, and accepts dragged
 * generals. Assigning GeneralListItemViewer creates, refills or destroys the child view and
 * toggles the cell's collider so input reaches whichever is present. Drops arrive through doDrop
 * or OnDrop2 and are passed to ParentViewer. A general whose Cell is 0–8 counts as already placed
 * and moves between cells, while one from the list only fills an empty cell. InMatrix places a
 * general and, when the cell is occupied, swaps the occupant out by setting its Cell to
 * byte.MaxValue.
 */
using UnityEngine;

public class MatrixItemViewScript : DroppableItem
{
    public UISprite spriteLock;
    public UILabel labelLock;
    /// <summary>
    /// The child view created by the setter. It is null while the cell is empty.
    /// </summary>
    private GeneralListItemViewScript generalListItemViewer;
    private bool isLock;

    public MatrixViewScript ParentViewer
    {
        get;
        set;
    }

    public GeneralListItemViewScript GeneralListItemViewer
    {
        get
        {
            return generalListItemViewer;
        }
        set
        {

            // Null destroys the current child and re-enables the cell collider. A non-null value
            // only has its Response copied into this cell's own child; the passed view is not
            // moved here.
            if (value == null)
            {
                if (generalListItemViewer != null)
                {
                    gameObject.GetComponentInChildren<BoxCollider>().enabled = true;
                    Utils.SetActive(generalListItemViewer.gameObject, false);
                    Destroy(generalListItemViewer.gameObject);
                    generalListItemViewer = null;
                }
            }
            else
            {
                if (generalListItemViewer == null)
                {
                    // While the child exists, the cell's collider is disabled so clicks and drags
                    // reach the child.
                    generalListItemViewer = Utils.getInst(gameObject, com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1 + value.Response.General_type)).GetComponent<GeneralListItemViewScript>();
                    gameObject.GetComponentInChildren<BoxCollider>().enabled = false;
                }
                else
                {
                    // An existing child is reused and recentred on the cell.
                    generalListItemViewer.transform.localPosition = Vector3.zero;
                }

                generalListItemViewer.EventReceiver = ParentViewer.gameObject;
                generalListItemViewer.gameObject.GetComponent<UICheckbox>().radioButtonRoot = ParentViewer.gameObject.transform;
                generalListItemViewer.Response = value.Response;
                // Writes this cell's index onto the Response the child now holds. Values 0–8 are
                // what the drop checks treat as placed.
                generalListItemViewer.Response.Cell = Cell;
                generalListItemViewer.IsInBuZhenScene = true;
                generalListItemViewer.EventReceiver = ParentViewer.gameObject;
                generalListItemViewer.FunctionName = "OnActivateGeneral";
            }
            // The lock label can only show while the cell is empty.
            Utils.SetActive(labelLock.gameObject, value == null);
        }
    }

    public GameObject EventReceiver
    {
        get;
        set;
    }

    public string FunctionName
    {
        get;
        set;
    }

    public byte Cell
    {
        get;
        set;
    }

    public bool IsLock
    {
        get
        {
            return isLock;
        }
        set
        {
            isLock = value;
            Utils.SetActive(spriteLock.gameObject, isLock);
            // A locked cell disables its checkbox. The requirement text appears only on the cell
            // whose index equals ParentViewer.NextSite.
            gameObject.GetComponentInChildren<UICheckbox>().enabled = !isLock;
            if (isLock)
            {
                Utils.SetActive(labelLock.gameObject, generalListItemViewer == null);
                labelLock.text = ParentViewer.NextSite == Cell ? ParentViewer.NextRequire : string.Empty;
            }
            else
            {
                Utils.SetActive(labelLock.gameObject, false);
            }
        }
    }

    /// <summary>
    /// Forwards this cell to EventReceiver's FunctionName only when the cell is checked and
    /// unlocked.
    /// </summary>
    void OnActivateMaxtrix(bool isChecked)
    {
        if (isChecked && !isLock && EventReceiver != null)
        {
            EventReceiver.SendMessage(FunctionName, this, SendMessageOptions.DontRequireReceiver);
        }
    }

    protected override void doDrop(DraggableItem dragItem)
    {
        // 检查lbl 是否要显示
        if (ParentViewer != null)
        {
            // Calls CallbackNotify on the first cell with a FunctionNotify component, then stops.
            foreach (MatrixItemViewScript miv in ParentViewer.matrix)
            {
                FunctionNotify fn = miv.GetComponent<FunctionNotify>();
                if (fn != null)
                {
                    fn.CallbackNotify();
                    break;
                }
            }
        }

        GeneralListItemViewScript givs = dragItem.GetComponent<GeneralListItemViewScript>();
        if (givs != null)
        {
            // A locked cell sends the general back. A placed general (Cell 0–8) moves here even if
            // the cell is occupied. A list general is accepted only into an empty cell; otherwise
            // the drop does nothing.
            if (isLock)
                givs.Back();
            else if (givs.Response.Cell >= 0 && givs.Response.Cell < 9)
                ParentViewer.PutGeneralFromMatrixToMatrix(givs, this);
            else if (generalListItemViewer == null)
                ParentViewer.PutGeneralFromListToMatrix(givs, this);

            BroadcastMessage("CheckParent", SendMessageOptions.DontRequireReceiver);
        }
    }


    /// <summary>
    /// Makes the same placement decision as doDrop, without the FunctionNotify step.
    /// </summary>
    public void OnDrop2(GameObject go)
    {
        GeneralListItemViewScript givs = go.GetComponent<GeneralListItemViewScript>();
        if (givs != null)
        {
            if (isLock)
                givs.Back();
            else if (givs.Response.Cell >= 0 && givs.Response.Cell < 9)
                ParentViewer.PutGeneralFromMatrixToMatrix(givs, this);
            else if (generalListItemViewer == null)
                ParentViewer.PutGeneralFromListToMatrix(givs, this);

            BroadcastMessage("CheckParent", SendMessageOptions.DontRequireReceiver);
        }
    }

    public void InMatrix(GeneralListItemViewScript givs, bool isSetMatrix)
    {
        IsLock = false;

        // When the incoming general comes from another cell, the parent reinitialises that source
        // cell first.
        bool wasInMatrix = givs.Response.Cell >= 0 && givs.Response.Cell < 9;
        if (wasInMatrix)
            ParentViewer.SendMessage("InitMatrixCell", givs.Response.Cell, SendMessageOptions.DontRequireReceiver);

        if (generalListItemViewer == null)
        {
            GeneralListItemViewer = givs;

            // From another cell, the dragged copy is destroyed because this cell's child now holds
            // its Response. From the list, it is sent back and hidden.
            if (wasInMatrix)
                Destroy(givs.gameObject);
            else
            {
                givs.GetComponent<GeneralListItemViewScript>().Back();
                Utils.SetActive(givs.gameObject, false);
            }
        }
        else
        {
            // Swap: the previous occupant's Response moves into givs with Cell 255, outside 0–8.
            // GeneralManager records that cell for the general.
            com.think.messages.GeneralResponse tmp = generalListItemViewer.Response;

            GeneralListItemViewer = givs;
            givs.Response = tmp;
            givs.Response.Cell = byte.MaxValue;
            com.think.data.cache.general.GeneralManager.instance.updateGeneralCell(givs.Response.General_id, givs.Response.Cell);
        }

        if (isSetMatrix)
        {
            // Builds an embattle request from the placed general's id and cell, with 1 as the last
            // argument.
            RequestFactory.GetPlayerEmbattleRequest(generalListItemViewer.Response.General_id, generalListItemViewer.Response.Cell, 1);
        }
        // Disables the BoxCollider on this object itself, not the one found in children by the
        // setter.
        gameObject.GetComponent<BoxCollider>().enabled = false;
    }
}
