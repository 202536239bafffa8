// The game's own novice guide (missing from the first commit), written from its callers. It holds
// the controls that carry a guide mark (GuideNotify) and their states, which the server (icon list)
// and the screens set, and walks the guide steps of the "Guide" table (a JSON list of GuideItem,
// optional): after step Id comes the step whose PreOperationId is Id: a dialog or story (types 5, 6,
// 8, 12) shows in the guide scene, another goes to the first-pick scene open under its OperationId
// (SixSecView), else to the control whose function id is its OperationId. A step that ends is
// reported to the server when IsSave is 1 and told to the HandleGuideListeners.
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace com.think.manager.guide
{
	public class GuideManager
	{
		public static readonly GuideManager instance = new GuideManager ();

		/// <summary>States a screen gives a control (setFunctionStateByOnline).</summary>
		public enum Field : byte
		{
			/// <summary>The country's functions: usable once the player joined one.</summary>
			COUNTRY = 2,
		}

		private const byte STATE_USABLE = 2;
		/// <summary>The guide scene (GuideSceneViewScript) that shows dialog and story steps.</summary>
		private const int GUIDE_SCENE = 80135;

		private List<GuideItem> steps = new List<GuideItem> ();
		private readonly List<GuideNotify> notifies = new List<GuideNotify> ();
		private readonly List<HandleGuideListener> handles = new List<HandleGuideListener> ();
		private readonly Dictionary<int, byte> functionStates = new Dictionary<int, byte> ();
		/// <summary>The step shown now, waiting for its control or for the player.</summary>
		private GuideItem current;
		private int lastId;
		private GameObject receiver;
		private string functionName;

		private GuideManager ()
		{
		}

		/// <summary>
		/// After entering the game: the steps are read and the last login's states forgotten.
		/// </summary>
		public void init ()
		{
			string text = SceneManager.Instance.versionController.loadText ("Guide");
			steps = string.IsNullOrEmpty (text) ? new List<GuideItem> () : JsonMapper.ToObject<List<GuideItem>> (text);
			functionStates.Clear ();
			current = null;
		}

		/// <summary>
		/// The controls that steps up to the last one finished pointed at stay usable.
		/// </summary>
		public void initFunctionState (int lastGuideId)
		{
			foreach (GuideItem step in steps) {
				if (step.Id <= lastGuideId && step.OperationId != 0) {
					setFunctionState (step.OperationId, STATE_USABLE, 0);
				}
			}
		}

		/// <summary>
		/// The last step finished (from the server): the one after it is shown.
		/// </summary>
		public void loginSetPreId (int lastGuideId)
		{
			lastId = lastGuideId;
			show (steps.Find (s => s.PreOperationId == lastId && s.Id > lastId));
		}

		public void regist (GuideNotify notify)
		{
			if (!notifies.Contains (notify)) {
				notifies.Add (notify);
			}
			notify.regist ();
			checkNotify (notify);
		}

		public void unregist (GuideNotify notify)
		{
			notifies.Remove (notify);
			notify.unregist ();
		}

		/// <summary>
		/// The control (again) shown: it gets the step pointing at it, else its known state.
		/// </summary>
		public void checkNotify (GuideNotify notify)
		{
			byte state;
			if (current != null && current.OperationId == notify.getFunctionId ()) {
				notify.setGuideItem (current);
			} else if (functionStates.TryGetValue (notify.getFunctionId (), out state)) {
				notify.SetState (state, 0, false);
			}
		}

		public GuideNotify findNotify (int functionId)
		{
			return notifies.Find (n => n.getFunctionId () == functionId);
		}

		public void registHandle (HandleGuideListener handle)
		{
			if (!handles.Contains (handle)) {
				handles.Add (handle);
			}
		}

		public void unregistHandle (HandleGuideListener handle)
		{
			handles.Remove (handle);
		}

		/// <summary>
		/// A control's state; with time above 0 it returns to usable after that many seconds.
		/// </summary>
		public void setFunctionState (int functionId, byte state, float time, bool isClientControl = false)
		{
			functionStates [functionId] = time > 0 ? STATE_USABLE : state;
			GuideNotify notify = findNotify (functionId);
			if (notify != null) {
				notify.SetState (state, time, isClientControl);
			}
		}

		/// <summary>The server's state of a control (icon list).</summary>
		public void setFunctionStateByOnline (byte state, int operationId)
		{
			setFunctionState (operationId, state, 0);
		}

		/// <summary>
		/// A quest changed: handing it in (state 3) starts the step tied to it.
		/// </summary>
		public void setTask (int questId, byte state)
		{
			if (state == 3) {
				show (findOpen (questId));
			}
		}

		/// <summary>
		/// A hero's fight ended: a win starts the step tied to him.
		/// </summary>
		public void setGeneralId (int generalId, byte result)
		{
			if (result == (byte)GuideGeneralResult.Success) {
				show (findOpen (generalId));
			}
		}

		/// <summary>
		/// A screen starts the step tied to operationId and waits: functionName is sent to receiver
		/// when the steps end, at once when there is no such step.
		/// </summary>
		public void activeGuideFromOutside (int operationId, GameObject receiver, string functionName)
		{
			GuideItem step = findOpen (operationId);
			if (step == null) {
				receiver.SendMessage (functionName, SendMessageOptions.DontRequireReceiver);
				return;
			}
			this.receiver = receiver;
			this.functionName = functionName;
			show (step);
		}

		public void handleGuide (int guideId)
		{
			GuideItem step = steps.Find (s => s.Id == guideId);
			if (step == null) {
				finish (guideId);
			} else {
				handleGuide (step);
			}
		}

		public void handleGuide (GuideItem step)
		{
			GameObject r = receiver;
			string function = functionName;
			if (!handleGuide (step, r, function, false) && r != null) {
				r.SendMessage (function, SendMessageOptions.DontRequireReceiver);
			}
		}

		/// <summary>
		/// Ends the step and shows the next one; true when there is one, whose end then calls
		/// function on eventReceiver. False: the caller tells its receiver itself.
		/// </summary>
		public bool handleGuide (GuideItem step, GameObject eventReceiver, string function, bool isOut)
		{
			if (step.IsSave == 1) {
				RequestFactory.SendOprationRequest (0, step.Id, 0);
			}
			finish (step.Id);
			GuideItem next = steps.Find (s => s.PreOperationId == step.Id);
			if (next == null) {
				receiver = null;
				return false;
			}
			receiver = eventReceiver;
			functionName = function;
			show (next);
			return true;
		}

		private void finish (int guideId)
		{
			if (current != null && current.Id == guideId) {
				current = null;
			}
			if (guideId > lastId) {
				lastId = guideId;
				GameCache.lastestGuideId = guideId;
			}
			foreach (HandleGuideListener handle in handles.ToArray ()) {
				handle.handleGuide (guideId);
			}
		}

		/// <summary>A step tied to that id that has not been done.</summary>
		private GuideItem findOpen (int operationId)
		{
			return steps.Find (s => s.OperationId == operationId && s.Id > lastId);
		}

		private void show (GuideItem step)
		{
			if (step == null) {
				return;
			}
			current = step;
			if (step.Type == 5 || step.Type == 6 || step.Type == 8 || step.Type == 12) {
				SceneManager.Instance.loadScene<GuideSceneViewScript> (GUIDE_SCENE).GuideItem = step;
				return;
			}
			SixSecView pick = SceneManager.Instance.getSceneViewer<SixSecView> (step.OperationId);
			if (pick != null) {
				pick.GuideItem = step;
				return;
			}
			GuideNotify notify = findNotify (step.OperationId);
			if (notify != null) {
				notify.setGuideItem (step);
			}
		}
	}
}
