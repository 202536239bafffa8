/*
 * Shows a question after a fight with its text and general icon. It builds up to three answer
 * items under the table, each given the question id, the parent viewer and whether it is the last
 * answer.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;

public class QuestionView : MonoBehaviour {
	public UILabel labelQuestionDesc;//问题
	public UISprite spriteGeneralIcon;//头像

	public UITable table;
	public GameObject prefabAnswer;

	public FightResultOperationScript ParentViewer{
		get;
		set;
	}

	private QuestionResponse response;
	public QuestionResponse Response{
		set{
			response = value;
			Init();
		}
	}
	
	void Init(){
		labelQuestionDesc.text = response.Question;
		Utils.ChangeGeneralSpriteIcon (spriteGeneralIcon, System.Convert.ToString (response.Question_icon));
		if (response.AnswerList.Count > 0) {
			// ParentViewer must be set before Response, since Init copies it into each item at
			// once. Answers past the third are not shown.
			for (int i = 0, Count = response.AnswerList.Count; i < Count && i < 3; i++){
				GameObject go = Utils.getInst(table.gameObject, prefabAnswer);
				AnswerItem ai = go.GetComponent<AnswerItem>();
				ai.ParentViewer = ParentViewer;
				ai.QuestionId = response.Question_id;
				ai.IsLast = (i == (Count - 1));
				ai.Response = response.AnswerList[i];
			}
			table.Reposition();
		}
	}

}
