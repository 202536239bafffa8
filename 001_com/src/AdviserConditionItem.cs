/*
 * Shows one adviser condition. The label gets the name plus the formatted Number when Number is
 * above 0. A done marker shows when State is 1, and a find button shows when State is 0 and
 * FindMap is non-empty with no '$'. OnFind hands FindMap to the task guide and closes the ADVISER
 * and ADVISERINFOMATION scenes.
 */
using UnityEngine;
using com.think.messages;

public class AdviserConditionItem : MonoBehaviour
{
	public UILabel label;
	public GameObject goOk;
	public GameObject goButton;
	
	public SceneViewer ParentView
	{ get; set; }
	
	private ArmyAdviserConditionResponse response;
	
	public ArmyAdviserConditionResponse Response
	{
		set {
			response = value;
			Init();
		}
	}
	
	private void Init()
	{
		if(response.Number > 0) {
			label.text = response.Name + Utils.convertData(response.Number);
		} else {
			label.text = response.Name;
		}
		if(response.State == 1) {
			Utils.SetActive(goOk, true);
		} else if(response.State == 0 && !string.IsNullOrEmpty(response.FindMap) && response.FindMap.IndexOf('$') == -1) {
			Utils.SetActive(goButton, true);
		}
	}
	
	private void OnFind()
	{
		if(response.__isset.findMap) {
			SceneManager.Instance.GetTaskGuide(response.FindMap);
			SceneManager.Instance.RemoveScene(LogicLevel.ADVISER);
			SceneManager.Instance.RemoveSceneId(LogicLevel.ADVISER);
			
			SceneManager.Instance.RemoveScene(LogicLevel.ADVISERINFOMATION);
			SceneManager.Instance.RemoveSceneId(LogicLevel.ADVISERINFOMATION);
		}
	}
}
