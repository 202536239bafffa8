/*
 * Shows one answer option of a question; choosing it sends the answer to the server and closes
 * scene viewer 60013.
 */
using UnityEngine;
using com.think.messages;
public class AnswerItem : MonoBehaviour
{
    public UILabel labelDesc;
    public UILabel labelAward;

    public UISprite spriteIcon;

    public UISprite spriteSplit;
    
    private bool isLast;
    public bool IsLast { set { isLast = value; } }

    public int QuestionId { get; set; }

    public FightResultOperationScript ParentViewer { get; set; }

    void Awake()
    {
        Utils.SetActive(gameObject, true);
    }

    private Answer response;
    /// <summary>
    /// Set IsLast before Response, because the split sprite is only switched on if isLast is
    /// already true when this setter runs, and nothing here switches it off.
    /// </summary>
    public Answer Response { set {
            response = value;
            labelDesc.text = response.Answer_content;
            Utils.SetActive(labelAward.gameObject, false);
            spriteIcon.spriteName = System.Convert.ToString(response.Answer_icon);
            if (isLast)
            {
                Utils.SetActive(spriteSplit.gameObject, true);
            }
        } }

    /// <summary>
    /// Sends QuestionId with the stored response's Answer_id, so Response must be set first.
    /// </summary>
    private void OnSelection()
    {
        RequestFactory.sendQuestionRequest(1, QuestionId, response.Answer_id);
        SceneManager.Instance.getSceneViewer(60013).OnBack();
    }
}
