/*
 * Drives the formation screen where generals are dragged between a list and cells 0–8, with 255
 * marking a general that is off the formation. Awake numbers the cells and starts them all locked;
 * each later EmbattleListResponse re-locks every cell by its Approve flag. Drag, swap and removal
 * paths update the cell in GeneralManager, send an embattle request, hide or wake the matching
 * list icon, and renumber the placed icons through OnSetMatrixFlag. Placement from the list is
 * capped at five generals, and the last placed general can't be taken off. Selecting a general
 * fills the detail labels and the tactics panel.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.io;
using com.think.data.cache.player;
using com.think.data.cache.general;
using com.think.data.prefab;

public class MatrixViewScript : SceneViewer, PlayerPropertyUpdater
{
	/// <summary>
	/// Set in _OnAwake and cleared in OnBack, so static callers can reach the open screen.
	/// </summary>
	public static MatrixViewScript Instance = null;
	/// <summary>
	/// True while an instance is registered in Instance.
	/// </summary>
	public static bool Exit
	{
		get
		{
			return Instance != null;
		}
	}

    public UILabel labelXG;
	public UILabel labelGeneralName;
	public UILabel labelGeneralLv;
	public UILabel labelSpecialty;
	public UILabel labelBZ;
	
	public TacticsViewer tacticsViewer;
	
	/// <summary>
	/// Toggled by OnShowSpecialty and copied onto icons as they are placed in cells or renumbered.
	/// </summary>
	private bool ShowSpecialty{ get; set;}
	
	private bool isInitMatrix = false;
	public MatrixItemViewScript[] matrix;
	/// <summary>
	/// Fetched on first need through GetComponentView.
	/// </summary>
	private GeneralsListScript generals;
	private List<int> nullPoint;//个人的站位武将
	private List<GameObject> nullMatrix;//显示为空的地方
	
	public UILabel labelSpecialtyButtonName;
	
	public GameObject objButtonArrage;
	public UILabel labelArrage;
	
	protected override void _OnAwake()
	{
		base._OnAwake();
		Instance = this;
		// The cells are set up before the generals list's Start places the generals in them.
		InitMatrix();
	}
	
	public override void OnBack()
	{
		base.OnBack();
		Instance = null;
	}

	// Use this for initialization
	protected override void _OnStart()
	{
		base._OnStart();
		// Registers for initiative updates; _OnDestroy unregisters the same property.
		PlayerManager.instance.Regist(Property.initiative, this, true);
		CurrentGeneral = null;
		// Sends an embattle request with all-zero arguments, unlike moves, which pass 1 as the
		// last argument.
		RequestFactory.GetPlayerEmbattleRequest(0,0,0);
	}

	protected override void _OnDestroy()
	{
		PlayerManager.instance.Unregist(Property.initiative, this);
		base._OnDestroy();
	}
	
	/// <summary>
	/// Cell numbers come from array order, so the first element is cell 0. No embattle data exists
	/// yet at Awake, so isLock returns true and every cell starts locked. All checkboxes share this
	/// transform as radio root, so checking one unchecks the others.
	/// </summary>
	private void InitMatrix()
	{
		byte b = 0;
		foreach(MatrixItemViewScript mis in matrix)
		{
			mis.ParentViewer = this;
			mis.EventReceiver = gameObject;
			mis.FunctionName = "OnActivateMatrix";
			mis.Cell = b;
						
			mis.IsLock = isLock(b);
			
			//特性先手添加checkbox
			UICheckbox uic = mis.GetComponentInChildren<UICheckbox>();
			uic.eventReceiver = mis.gameObject;
			uic.functionName = "OnActivateMaxtrix";
			uic.isChecked = false;
			uic.radioButtonRoot = transform;
			b++;
		}
	}
	
	/// <summary>
	/// Re-evaluates every cell's lock against the latest embattleListResponse; called whenever a
	/// new one is assigned.
	/// </summary>
	private void UpdateMatrix()
	{
		foreach(MatrixItemViewScript mis in matrix)
		{
			mis.IsLock = isLock(mis.Cell);
		}
	}

	private GeneralResponse currentGeneral;
	
	/// <summary>
	/// Write-only; also drives the tactics panel. The button reads 下阵 for a general in cells 0–8
	/// and 解雇 otherwise, matching the two branches of OnArrage. The specialty label shows only for
	/// non-empty text; null hides the button and blanks the name but leaves the other labels as
	/// they were.
	/// </summary>
	public GeneralResponse CurrentGeneral
	{
		set
		{
			currentGeneral = value;
			tacticsViewer.Response = currentGeneral;
			if(currentGeneral != null)
			{
				labelGeneralName.text = currentGeneral.Name;
				labelGeneralName.color = Color_.GetTraitColor(currentGeneral.General_type);
				labelGeneralLv.text = "Lv." + currentGeneral.Level;
				Utils.SetActive(labelSpecialty.gameObject, currentGeneral.Specialty.Length > 0);
				labelSpecialty.text = currentGeneral.Specialty;
				Utils.SetActive(objButtonArrage, true);
				labelArrage.text = currentGeneral.Cell >= 0 && currentGeneral.Cell < 9 ? "下阵" : "解雇";
				labelBZ.text = currentGeneral.Category;
			}
			else
			{
				Utils.SetActive(objButtonArrage, false);
				labelGeneralName.text = string.Empty;
			}
		}
	}
	
	private EmbattleListResponse embattleListResponse;
	private bool firstInView = true;
	public EmbattleListResponse EmbattleListResponse
	{
		set{
			embattleListResponse = value;
			UpdateMatrix();
		}
	}
	
	public string NextRequire
	{
		get{
			if(embattleListResponse != null)
			{
				return embattleListResponse.Next_require;
			}
			return string.Empty;
		}
	}
	/// <summary>
	/// Yields 255 before any embattle list has arrived, the same value used for an unplaced
	/// general.
	/// </summary>
	public byte NextSite
	{
		get{
			if(embattleListResponse != null)
			{
				return embattleListResponse.Next_site;
			}
			return 255;
		}
	}
	
	//上阵的武将下阵，未上阵的武将解雇
	private void OnArrage()
	{
		if(currentGeneral != null)
		{
			if(currentGeneral.Cell >= 0 && currentGeneral.Cell < 9)
			{
				OnFloor(currentGeneral);
			}else
			{
				// An unplaced general is sent as a GetGeneralsOperation request with its id and
				// false, queued through QueueCache.
				RequestWrapper request;
				RequestFactory.GetGeneralsOperation(out request, currentGeneral.General_id, false);
				QueueCache.instance.sendRequest(request);
			}
		}
	}
	
	//是否不可上阵
	private bool isLock(int site)
	{
		if(embattleListResponse != null)
		{
			foreach(EmbattleResponse er in embattleListResponse.Embattle)
			{
				if(er.Site == site)
				{
					return !er.Approve;
				}
			}
		}
		return true;
	}
	
	private void OnActivateGeneral(GeneralResponse general)
	{
		CurrentGeneral = general;
	}
	
	private void OnGeneralAttribute()
	{
		if(currentGeneral != null)
		{
			// The selected general is handed over only when loading returns a viewer.
			var sli = SceneManager.loadScene<GeneralAttributeViewScript>(60038);
			if(sli)
			{
				sli.Response = currentGeneral;
			}
		}	
	}
	
	//从阵型下拉列表
	public void PutGeneralFromMatrixToList(GeneralListItemViewScript glivs)
	{
		// Acts only while at least two generals are placed: clears the cell, records 255 locally
		// and on the server, wakes the list icon and renumbers. With one placed general it only
		// shows a tip.
		if (GetMatrixPlayers() > 1)
		{
			int id = glivs.Response.General_id;
			int cell= glivs.Response.Cell;
			matrix[cell].GeneralListItemViewer = null;
			GeneralManager.instance.updateGeneralCell(id, 255);
			SendPlayerEmbattleRequest(id, 255);
			
			if(generals == null)
			{
				generals = GetComponentView<GeneralsListScript>();
			}
			generals.Wake(id);
			
			OnSetMatrixFlag();
		}else{
			appendTip("最后一个武将不能下阵");
		}
	}
	
	//从武将列表拉到阵型, 添加isInitSend参数，初始化的时候不需要协议
	public void PutGeneralFromListToMatrix(GeneralListItemViewScript glivs, MatrixItemViewScript matrix, bool isInitSend)
	{//glivs 武将列表的武将icon
				
		//选择槽位中是否有武将
		if(matrix.GeneralListItemViewer != null)
		{	
			// An occupant is evicted first: set to 255 locally and its list icon woken, with no
			// request sent for it here.
			int id = matrix.GeneralListItemViewer.Response.General_id;
			matrix.GeneralListItemViewer = null;
			GeneralManager.instance.updateGeneralCell(id, 255);
			if(generals == null)
			{
				generals = GetComponentView<GeneralsListScript>();
			}
			generals.Wake(id);
		}
		matrix.GeneralListItemViewer = glivs;//将武将列表中的武将头像放到选中的槽位里，并显示
		matrix.GeneralListItemViewer.ShowSpecialty = ShowSpecialty;
		// The new cell is recorded locally even when the request below is skipped.
		GeneralManager.instance.updateGeneralCell(glivs.Response.General_id, matrix.Cell);
		//服务器请求->如果初始号，则不请求
		if(isInitSend == false)
		{
			SendPlayerEmbattleRequest(glivs.Response.General_id, matrix.Cell);
		}
		if(generals == null)//该武将本身又要被隐藏
		{
			generals = GetComponentView<GeneralsListScript>();
		}
		// The placed general's list icon is hidden, then the cell flags are renumbered.
		generals.Hide(glivs.Response);
		OnSetMatrixFlag();
	}
	
	//上阵武将未满五个，或目标槽位已有武将时才上阵
	public void PutGeneralFromListToMatrix(GeneralListItemViewScript glivs, MatrixItemViewScript matrix_)
	{
		// Counts every general whose stored cell is 0–8. Example: with 5 placed and an empty
		// target, the icon returns via Back and a tip shows; with 5 placed and an occupied target
		// the occupant is swapped out, so the count stays 5 and the move proceeds.
		int cell = 0;
		var all = GeneralManager.instance.AllGeneralList();
		for(int i=0, limit=all.Count; i != limit; ++i)
		{
			if(all[i].Response.Cell >=0 && all[i].Response.Cell < 9)
			{
				cell++;
			}
		}
		
		if(cell < 5 || matrix_.gameObject.GetComponentInChildren<GeneralListItemViewScript>() != null)
		{
			PutGeneralFromListToMatrix(glivs, matrix_, false);
		}else
		{
			glivs.Back();
			SceneManager.Instance.AddTips("最多只能上阵5个武将");
		}
	}
	
	private void OnSetMatrixFlag()
	{
		// Numbers placed icons from 1 in array order, skipping empty cells: icons in cells 2 and 5
		// get flags 1 and 2. Icons are found as child components, not through
		// GeneralListItemViewer.
		int mj = 1;
		foreach(MatrixItemViewScript mis in matrix)
		{
			GeneralListItemViewScript glivs = mis.gameObject.GetComponentInChildren<GeneralListItemViewScript>();
			if(glivs != null)
			{
				glivs.SetFlag(mj);
				glivs.ShowSpecialty = ShowSpecialty;
				mj++;
			}
		}
	}
	
	public void PutGeneralFromMatrixToMatrix(GeneralListItemViewScript glivs, MatrixItemViewScript matrixItem)
	{
		// Moves only into an empty cell; a drop onto an occupied cell does nothing here. The
		// source cell is found from the icon's Response.Cell, so that must still hold the old
		// cell.
		if(matrixItem.GeneralListItemViewer == null)
		{
			MatrixItemViewScript sourceMIVS = matrix[glivs.Response.Cell];
			sourceMIVS.GeneralListItemViewer = null;
			matrixItem.GeneralListItemViewer = glivs;
			GeneralManager.instance.updateGeneralCell(glivs.Response.General_id, matrixItem.Cell);
			SendPlayerEmbattleRequest(glivs.Response.General_id, matrixItem.Cell);
			OnSetMatrixFlag();
		}
	}
	
	public void ReplaceGeneral(GeneralListItemViewScript[] f2t)
	{
		// Fires the first FunctionNotify found on any cell, then stops looking.
		foreach(MatrixItemViewScript mis in matrix)
		{
			FunctionNotify fn = mis.GetComponent<FunctionNotify>();
			if(fn != null)
			{
				fn.CallbackNotify();
				break;
			}
		}
		// With both placed, f2t[1] moves into f2t[0]'s cell and f2t[0]'s list icon, found by id,
		// goes into f2t[1]'s cell. Both ids and both cells are read before either cell changes.
		if(f2t[1].Response.Cell >= 0 && f2t[1].Response.Cell < 9)
		{
			if(f2t[0].Response.Cell >= 0 && f2t[0].Response.Cell < 9)
			{
                if (generals == null)
                {
                    generals = GetComponentView<GeneralsListScript>();
                }
				MatrixItemViewScript mivs = matrix[f2t[0].Response.Cell];
				MatrixItemViewScript mivs1 = matrix[f2t[1].Response.Cell];
				int a = f2t[0].Response.General_id;
				int b = f2t[1].Response.General_id;
				
				mivs.GeneralListItemViewer = null;
				mivs.GeneralListItemViewer = f2t[1];
                mivs.GeneralListItemViewer.ShowSpecialty = ShowSpecialty;
				GeneralManager.instance.updateGeneralCell(b, mivs.Cell);
				
				SendPlayerEmbattleRequest(b, mivs.Cell);
				
				mivs1.GeneralListItemViewer = null;
				mivs1.GeneralListItemViewer = generals.findGeneralListItem(a);
                mivs1.GeneralListItemViewer.ShowSpecialty = ShowSpecialty;
				GeneralManager.instance.updateGeneralCell(a, mivs1.Cell);
			}else
			{
				//队伍拖动, 如果目标站位是空的，也发送服务器请求
				PutGeneralFromListToMatrix(f2t[0], matrix[f2t[1].Response.Cell]);
			}
		}else if(f2t[0].Response.Cell >= 0 && f2t[0].Response.Cell < 9) //新加之前上过阵的武将下阵, 只要移开都是拖动到下阵
		{
			PutGeneralFromMatrixToList(f2t[0]);
		}else
		{
			// Neither general is placed, so the dragged icon returns via Back.
			f2t[0].Back();
		}
		OnSetMatrixFlag();
	}
	
	/// <summary>
	/// With ClearGeneralPos the general's old cell is emptied first so it isn't shown twice; the
	/// target cell is always emptied before a fresh icon is instantiated under it.
	/// </summary>
	private void instGeneralInMatrix(GeneralResponse general, MatrixItemViewScript matrixItem, bool ClearGeneralPos)
	{
        if (ClearGeneralPos && general.Cell >= 0 && general.Cell <= 8)
        {
            ClearMaxtrixItem(matrix[general.Cell]);
        }        
        ClearMaxtrixItem(matrixItem);
	
		GameObject gob = Utils.getInst(matrixItem.gameObject, PrefabComponentManager.instance.GetPrefabComponent(5001));
		// The cell's collider and checkbox stay off while it holds a general; ClearMaxtrixItem
		// turns them back on.
		matrixItem.gameObject.GetComponentInChildren<BoxCollider>().enabled = false;
        
        //上阵时取消勾选
        UICheckbox uic = matrixItem.gameObject.GetComponentInChildren<UICheckbox>();
        uic.isChecked = false;
        //禁用checkbox
        uic.enabled = false;
        
		GeneralListItemViewScript glivs = gob.GetComponentInChildren<GeneralListItemViewScript>();
		glivs.Response = general;
		glivs.EventReceiver = this.gameObject;
		glivs.FunctionName = "OnActivateGeneral";
		// Writes the target cell onto the icon's response, so later lookups by Response.Cell find
		// this cell.
		glivs.Response.Cell = matrixItem.Cell;
		gob.GetComponent<UICheckbox>().radioButtonRoot = transform;
				
		if(generals == null)
		{
			generals = GetComponentView<GeneralsListScript>();
		}
		generals.Hide(general);
		
		matrixItem.GeneralListItemViewer = glivs;
		OnSetMatrixFlag();
	}
	
	/*头像拖动之后，对应头像框武将清空*/
	private void ClearMaxtrixItem(MatrixItemViewScript matrixItem)
	{
		// No-op on an empty cell; otherwise destroys the icon and re-enables what
		// instGeneralInMatrix disabled.
		if(matrixItem.GeneralListItemViewer != null)
		{
			GameObject.Destroy(matrixItem.GeneralListItemViewer.gameObject);
			matrixItem.GeneralListItemViewer = null;
			matrixItem.gameObject.GetComponentInChildren<BoxCollider>().enabled = true;
            
            //下阵时恢复勾选框
            UICheckbox uic = matrixItem.gameObject.GetComponentInChildren<UICheckbox>();
            uic.enabled = true;
            
			OnSetMatrixFlag();
		}
	}
	
	//武将随便拖动 所有情况最后都会到这
	private void OnActivateGeneral(GeneralListItemViewScript[] generalsId)
	{
		// If generalsId[0] sits in a cell, the drop of generalsId[1] is forwarded to that cell's
		// OnDrop. Otherwise a placed generalsId[1] is taken off and its icon destroyed, unless it
		// is the last placed general, when it goes Back. If neither is placed the icon goes Back,
		// its collider is re-enabled and the list grid repositioned.
		if(generalsId[0].Response.Cell >= 0 && generalsId[0].Response.Cell < 9)
		{
			matrix[generalsId[0].Response.Cell].OnDrop(generalsId[1].gameObject);
			
		}else if(generalsId[1].Response.Cell >= 0 && generalsId[1].Response.Cell < 9){
			if(GetMatrixPlayers() > 1)
			{
				if(OnFloor(generalsId[1].Response))
				{
					Destroy(generalsId[1].gameObject);
				}
			}else{
				generalsId[1].Back();
			}
		}else{
			generalsId[1].Back();
			generalsId[1].gameObject.GetComponent<BoxCollider>().enabled = true;
			generals.grid.Reposition();
		}
		OnSetMatrixFlag();
	}
	
	private void OnActivateMatrix(MatrixItemViewScript matrixItem)
	{
		// Selecting an empty cell clears the selection.
		if(matrixItem.GeneralListItemViewer != null)
		{
			CurrentGeneral = matrixItem.GeneralListItemViewer.Response;
		}else
		{
			CurrentGeneral = null;
		}
	}
	
	//摆阵
	//拖动时的第一切入点
	public void SiteGeneral(GeneralResponse general, MatrixItemViewScript matrixItem)
	{
		// An empty target just receives the general. An occupied one swaps: the incoming general's
		// former cell is saved before placement can change it. Example: a general from cell 3
		// dropped on cell 6 puts 6's previous occupant into 3; a general from the list, cell 255,
		// sends that occupant back to the list with cell 255.
		if(matrixItem.GeneralListItemViewer == null)
		{    
			instGeneralInMatrix(general, matrixItem, true);

			GeneralManager.instance.updateGeneralCell(general.General_id, matrixItem.Cell);
			SendPlayerEmbattleRequest(general.General_id, matrixItem.Cell);
		}else
		{
			GeneralResponse ogr = matrixItem.GeneralListItemViewer.Response;
			byte cell = general.Cell;
			instGeneralInMatrix(general, matrixItem, true);
			
			GeneralManager.instance.updateGeneralCell(general.General_id, matrixItem.Cell);
			SendPlayerEmbattleRequest(general.General_id, matrixItem.Cell);
			
			if(cell >= 0 && cell <= 8)
			{
				// False: only matrix[cell] is cleared before the occupant goes there, and no
				// request is sent for it.
				instGeneralInMatrix(ogr, matrix[cell], false);//找回武将
                
				GeneralManager.instance.updateGeneralCell(ogr.General_id, cell);
			}else
			{
				GeneralManager.instance.updateGeneralCell(ogr.General_id, 255);
				if(generals == null)
				{
					generals = GetComponentView<GeneralsListScript>();
				}
				generals.Wake(ogr.General_id);
			}
			
		}
		// Clears the field directly, bypassing the CurrentGeneral setter, and hides the action
		// button.
		currentGeneral = null;
		Utils.SetActive(objButtonArrage, false);
		matrixItem.gameObject.GetComponentInChildren<UICheckbox>().isChecked = false;
	}
	
	//下阵
	private void SetGeneralToList(GeneralListItemViewScript general)
	{
		// Acts only for a placed general; when OnFloor refuses, the icon goes Back instead of
		// being destroyed.
		if(general.Response.Cell >= 0 && general.Response.Cell < 9)
		{
			if(OnFloor(general.Response))
			{
				Utils.SetActive(general.gameObject, false);
				GameObject.Destroy(general.gameObject);
			}else
			{
				general.Back();
			}
			OnSetMatrixFlag();
		}
	}
	
	//发送上下阵请求
	private void SendPlayerEmbattleRequest(int id, byte site)
	{
		RequestFactory.GetPlayerEmbattleRequest(id, site, 1);
	}
	//send <PlayerEmbattleRequest> 
	private void SendPlayerEmbattleRequest(GeneralResponse gl, byte site)
	{
		// This overload also writes the site onto the response before the request.
		gl.Cell = site;
		RequestFactory.GetPlayerEmbattleRequest(gl.General_id, site, 1);
	}
	
	private void OnFloor()
	{
		OnFloor(currentGeneral);
	}
	
	//站位阵型的武将个数
	private int GetMatrixPlayers()
	{
		// Counts cells whose icon has a response; null entries and empty cells are skipped.
		int l = 0;
		foreach(MatrixItemViewScript mivs in matrix)
		{
			if(mivs != null)
			{
				if(mivs.GeneralListItemViewer != null)
				{
					if(mivs.GeneralListItemViewer.Response != null)
						l ++;
				}
			}
		}
		return l;
	}

	public bool OnFloor(GeneralResponse general)
	{
		// Returns true only after removal: cell cleared, 255 recorded locally and on the server,
		// list icon woken, selection reset. Returns false for null, or with a tip when this is the
		// last placed general. Expects general.Cell to index a cell.
		if(general != null)
		{	
			if(GetMatrixPlayers() > 1)
			{
				matrix[general.Cell].GeneralListItemViewer = null;
				GeneralManager.instance.updateGeneralCell(general.General_id,255);
				SendPlayerEmbattleRequest(general.General_id, 255);
				if(generals == null)
				{
					generals = GetComponentView<GeneralsListScript>();
				}
				generals.Wake(general.General_id);
				CurrentGeneral = null;
				return true;
			}else
			{
				appendTip("最后一个武将不能下阵");
				return false;
			}
		}
		return false;
	}	
	
	//响应UI中上下阵列表排列刷新
	private void UpdateGeneralList(List<GeneralListItemViewScript> listItems)
	{
		// Places every listed general whose cell is 0–8 with isInitSend true, so no requests are
		// sent.
		if(listItems != null)
		{
			byte b = 255;
			foreach(GeneralListItemViewScript gl in listItems)
			{
				if(gl.Response.Cell >= 0 && gl.Response.Cell < 9)
				{
					PutGeneralFromListToMatrix(gl, matrix[gl.Response.Cell], true);
					if(gl.Response.Cell < b)
					{
						b = gl.Response.Cell;
					}
				}
			}
		}
	}
	
	private void OnDeleteGeneral(GeneralResponse Response)
	{
		// Matches by instance id and clears the selection field, tactics panel and action button
		// directly.
		if(currentGeneral != null && currentGeneral.General_instance_id == Response.General_instance_id)
		{
			currentGeneral = null;
			tacticsViewer.Response = null;
			Utils.SetActive(objButtonArrage, false);
		}
	}
	
	private void InitMatrixCell(int cell)
	{
		// Re-enables the collider on the cell object itself.
		matrix[cell].gameObject.GetComponent<BoxCollider>().enabled = true;
	}
	
	private void OnShowSpecialty()
	{
		ShowSpecialty = !ShowSpecialty;
		// The button label follows the new state, then every occupied cell's icon receives it.
		labelSpecialtyButtonName.text = ShowSpecialty ? "显示特性" : "显示先手";
		SetShowSpecialty();
	}
	
	private void SetShowSpecialty()
	{
		foreach(MatrixItemViewScript mis in matrix)
		{
			if(mis.GeneralListItemViewer != null)
			{
				mis.GeneralListItemViewer.ShowSpecialty = ShowSpecialty;
			}
		}
	}
    #region PlayerPropertyUpdater implementation
    public void UpdatePlayerProperty(Property p, object value)
    {
        // Only the initiative property, registered in _OnStart, updates labelXG.
        if (p == Property.initiative)
        {
			labelXG.text = System.Convert.ToString(value);
        }
    }
    #endregion
	
	private void UpdateGeneral(GeneralItem gItem)
	{
		// For a placed general, pushes the updated response into the icon in its cell; that cell
		// is expected to hold an icon.
		byte cell = gItem.Response.Cell;
		if(cell >= 0 && cell < 9)
		{
			MatrixItemViewScript mis = matrix[cell];
			mis.GeneralListItemViewer.Response = gItem.Response;
		}
	}
}
