/*
 * Fills pairs of player and enemy soldier groups with the same made-up combat data for testing
 * skills. Each index gets a soldier config chosen by category, which cycles through six values.
 * The two arrays are read by the same index, so enemySoliders must be at least as long as
 * playerSoliders.
 */
using com.think.manager.solider;
using com.think.messages;
using UnityEngine;

public class PlayerSkillTestVierew : MonoBehaviour
{
    public SoliderGroup[] playerSoliders;
    public SoliderGroup[] enemySoliders;
    public Transform transSkill;

    // Use this for initialization
    void Start()
    {
        // One response object is reused for every group. Its Category is overwritten on each pass
        // of the loop.
        FightFriendDataResponse response = new FightFriendDataResponse();
        response.Hp = 100000;
        response.MaxHp = 100000;
        response.Dander = 100;
        response.Release_skill_dander = 1;
        for (int i = 0; i < this.playerSoliders.Length; i++)
        {
            Utils.SetActive(this.playerSoliders[i].gameObject, true);
            Utils.SetActive(this.enemySoliders[i].gameObject, true);
            // The category cycles from 1001 to 1006. For example, i = 7 gives 1001 + 1 = 1002.
            response.Category = (short)(1001 + i % 6);
            SoliderItem solider = SoliderManager.instance.getSoliderItem(response.Category);
            this.playerSoliders[i].soliderConfig = solider;
            this.enemySoliders[i].soliderConfig = solider;

            this.playerSoliders[i].Information = response;
            // isEnemy is set before Information is assigned, and only on the enemy side.
            this.enemySoliders[i].isEnemy = true;
            this.enemySoliders[i].Information = response;
        }
    }
}
