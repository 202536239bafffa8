/*
 * Chains several iTweenGroup components by their groupId. OnStart counts how many groups share
 * each id, starts those with id 0, and routes each group's end message to OnNext. When as many
 * reports arrive as there are groups with that id, the groups with the next id start. When there
 * are none, functionName is sent once to eventReceiver.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class iTweenSequence : MonoBehaviour
{
    #region public variable
    public iTweenGroup[] groups;

    public int currentGroupId;

    public bool isBeginSelf = true;
    #endregion

    //记录每个组ID有多少Tween
    Dictionary<int, int> groupIdList;

    #region public function
    public GameObject eventReceiver;

    public string functionName;

    int callbackSum;
    /// <summary>
    /// Reports received for the id now playing; one counter serves every id in turn.
    /// </summary>
    int callbackSeq;

    /// <summary>
    /// Keeps the final message from being sent twice in one run.
    /// </summary>
    bool isSend;

    // Use this for initialization
    void Start()
    {
        if (isBeginSelf)
        {
            OnStart();
        }
    }

    public void OnStart()
    {
        if (groups != null)
        {
            currentGroupId = 0;

            //动态生成每个组里面Tween的个数
            groupIdList = new Dictionary<int, int>();
            // Groups with ids 0, 0 and 1 yield {0: 2, 1: 1}.
            foreach (iTweenGroup group in groups)
            {
                int intGroupId = group.groupId;
                if (groupIdList.ContainsKey(intGroupId))
                {
                    int sum;
                    if (groupIdList.TryGetValue(intGroupId, out sum))//再根据键取值
                    {
                        sum++;

                        groupIdList[intGroupId] = sum;
                    }
                }
                else
                {
                    groupIdList.Add(intGroupId, 1);
                }
            }

            isSend = false;
            callbackSeq = 0;

            // This sets off onStart for the first 'group' of parallel tweens.
            foreach (iTweenGroup group in groups)
            {
                if (group.groupId == currentGroupId)
                {
                    // Routes the group's end message, carrying its groupId, to OnNext below.
                    group.Receiver = this.gameObject;
                    group.functionName = "OnNext";
                    group.OnStart();
                }
            }
        }
    }
    #endregion

    #region helper funcion
    /// <summary>
    /// Called through SendMessage by each finishing group. With two groups at id 0, the second
    /// report reaches the count of 2, resets callbackSeq and starts the groups with id 1.
    /// </summary>
    private void OnNext(int groudId)
    {
        callbackSeq++; 

        if (callbackSeq >= groupIdList[groudId])
        {
            int nextGroupId = groudId + 1;
            callbackSeq = 0;

            bool start = false;

            foreach (iTweenGroup group in groups)
            {
                if (group.groupId == nextGroupId)
                {
                    group.Receiver = this.gameObject;
                    group.functionName = "OnNext";
                    group.OnStart();

                    start = true;
                }
            }

            if (!start && !isSend)
            {
                if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
                {
                    isSend = true;

                    eventReceiver.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }

    /// <summary>
    /// Builds a string from t up to the root, each transform's string form followed by "&lt;-".
    /// </summary>
    public static string getTransformPath(Transform t)
    {
        StringBuilder sb = new StringBuilder();
        while (t != null)
        {
            sb.Append(t.transform + "<-");
            t = t.parent;
        }
        return sb.ToString();
    }
    #endregion
}
