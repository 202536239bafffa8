/*
 * Runs one fight slot of a legion battle, pairing an attacker with a defender and playing whatever
 * action the LegionFightScript hands it. Setting Action starts the work. Type 1 brings both
 * soldiers into the slot after a random delay, type 2 plays the harm list one hit at a time, and
 * type 3 sends one soldier back to its ready position. Soldiers report the end of each animation
 * through Callback, and the pendingCallbacks counter makes each hit wait for both of them. When
 * Callback finds both sides done, setting IsFree to true clears the slot and asks the fight for
 * its next action.
 */
using UnityEngine;
using com.think.messages;

public class LegionPoolScript : MonoBehaviour {

    // 军团战对象
    private LegionFightScript legionFight;
    // 索引
    public int index;
    // 是否空闲
    private bool isFree;
    // 进攻者
    private LegionPlayerScript attacker;
    // 防御者
    private LegionPlayerScript defender;
    // 战斗动作
    private LegionFightAction action;
    // 战斗等待时间
    private float waitTime;
    // 伤害下标
    private int harmIndex;
    // 是否设置完胜利动画
    private bool isSetWinAnimation;
    // 当前动画尚未回调的次数
    private int pendingCallbacks;
    // 移动的距离
    public float moveDistance;

    public LegionFightScript LegionFight
    {
        get { return legionFight; }
        set { legionFight = value; }
    }

    public int Index
    {
        get { return index; }
        set { index = value; }
    }

    /// <summary>
    /// Writes the flag without the Clear and processAction side effects of the IsFree setter.
    /// </summary>
    public bool SetFree
    {
        set { isFree = value; }
    }

    public bool IsFree 
    {
        get
        {
            return isFree;
        }
        // The assignment inside the condition both stores and tests the value. Only true clears
        // the slot and calls legionFight.processAction so this slot can receive its next action;
        // false is just stored.
        set {
            if (isFree = value) {
                Clear();
                legionFight.processAction();
            }
        }
    }

    public LegionPlayerScript Attacker
    {
        get { return attacker; }
        set
        {
            attacker = value;
        }
    }

    public LegionPlayerScript Defender
    {
        get { return defender; }
        set
        {
            defender = value;
        }
    }

    /// <summary>
    /// Storing an action starts it at once. A type 1 entry is first delayed by Random.value,
    /// between 0 and 1 second, which staggers slots given entries in the same frame.
    /// </summary>
    public LegionFightAction Action
    {
        set {
            action = value;
            if (action.Type == 1) {
                Invoke("setAction", Random.value);
            } else {
                setAction();
            }
        }
    }

    public float WaitTime
    {
        get { return waitTime; }
        set { waitTime = value; }
    }

    /// <summary>
    /// Last world position of the attacker in this slot. A value of Vector3.zero makes setAction
    /// fall back to the fight transform for the action's list index.
    /// </summary>
    public Vector3 AttackPosition {
        get;
        set;
    }

    public Vector3 DefendPosition
    {
        get;
        set;
    }

    /// <summary>
    /// 重置移动的距离--一场战斗结束
    /// </summary>
    public void resetMoveDistance()
    {
        moveDistance = 0;
    }

    /// <summary>
    /// 进行移动
    /// </summary>
    /// <param name="isAttacker">true--左侧</param>
    private void doMoveOffset(bool isAttacker, float rate) {
        // Called after a hit: with true when the defender was hurt, with false when the attacker
        // was. Both soldiers move by the same scaled offset so they stay together, and their new
        // positions are saved for later entries. The limit is checked before the step, so the
        // total can pass it by one step. For example, with a max of 10, a total of 9.5 and a step
        // of 2, the total becomes 11.5, and further moves that way stop.
        if (isAttacker) {
            if (moveDistance < LegionFight.maxMoveDistance) {
                float distance = Vector3.Magnitude(LegionFight.moveOffset * rate);
                moveDistance += distance;
                attacker.transform.Translate(LegionFight.moveOffset * rate);
                defender.transform.Translate(LegionFight.moveOffset * rate);
                AttackPosition = attacker.transform.position;
                DefendPosition = defender.transform.position;
            }
        } else {
            if (moveDistance > -LegionFight.maxMoveDistance) {
                float distance = Vector3.Magnitude(LegionFight.moveOffset2 * rate);
                moveDistance -= distance;
                attacker.transform.Translate(LegionFight.moveOffset2 * rate);
                defender.transform.Translate(LegionFight.moveOffset2 * rate);
                AttackPosition = attacker.transform.position;
                DefendPosition = defender.transform.position;
            }
        }
    }

    /// <summary>
    /// 处理伤害
    /// </summary>
    private bool processAttackAction() {
        // Plays the next step of a type 2 action. Returns true when it started animations that
        // will call back, and false when nothing is left, which Callback treats as the action
        // being over.
        if (action != null && action.Type == 2) {
            if (action.HarmList != null && harmIndex < action.HarmList.Count) {
                LegionHarm harm = action.HarmList[harmIndex];
                harmIndex++;
                // The harm entry names the soldier who is hurt. The other soldier plays its
                // attack, and the hurt one plays Harm, whose returned rate scales the push.
                if (harm.RoleInstanceId == attacker.Player.Role_instance_id) {
                    defender.Attack();
                    float rate = attacker.Harm(harm);
                    doMoveOffset(false, rate);
                } else if (harm.RoleInstanceId == defender.Player.Role_instance_id) {
                    attacker.Attack();
                    float rate = defender.Harm(harm);
                    doMoveOffset(true, rate);
                }
                // Both soldiers answer through Callback, so the next hit waits for two calls.
                pendingCallbacks = 2;
                return true;
            }
            // After the last harm entry the loser is marked done in the fight, hidden and dropped
            // from the slot, and the winner plays Win. Only the winner's single callback is then
            // awaited.
            if (!isSetWinAnimation) {
                if (action.IsAttackerWin) {
                    legionFight.setPlayerState(defender.player.Role_instance_id, true);
                    Utils.SetActive(defender.gameObject, false);
                    defender = null;
                    attacker.Win();
                } else {
                    legionFight.setPlayerState(attacker.player.Role_instance_id, true);
                    Utils.SetActive(attacker.gameObject, false);
                    attacker = null;
                    defender.Win();
                }
                isSetWinAnimation = true;
                pendingCallbacks = 1;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 清除字段
    /// </summary>
    private void Clear() {
        // harmIndex and isSetWinAnimation are left as they are, because a type 2 action resets
        // them itself.
        action = null;
        attacker = null;
        defender = null;
    }

    /// <summary>
    /// 设置各种动作
    /// </summary>
    private void setAction() {
        if (action != null) {
            switch (action.Type) {
                // Entry. Each soldier found by getSolider is handled in one of three ways. If it
                // is already in this slot, Callback is called at once. If it is in another slot,
                // Change moves it here. If it is in no slot, Pitch moves it from the ready
                // transform to the fight position.
                case 1: {
                        attacker = legionFight.getSolider(action.AttackerInstanceId, true);
                        defender = legionFight.getSolider(action.TargetInstanceId, false);
                        if (attacker != null) {
                            Vector3 pos = AttackPosition;
                            if (pos == Vector3.zero) {
                                pos = legionFight.GetFightTransform(action.ListIndex, true).position;
                            }
                            if (attacker.IsInPool) {
                                if (attacker.Pool.Index != index) {
                                    attacker.Pool = this;
                                    attacker.Change(pos);
                                } else {
                                    Callback(attacker);
                                }
                            } else {
                                Vector3 startPos = legionFight.GetReadyTransform(action.ListIndex, true).position;
                                attacker.Pool = this;
                                attacker.IsInPool = true;
                                attacker.Pitch(startPos, pos);
                            }
                        }
                        if (defender != null) {
                            Vector3 pos = DefendPosition;
                            if (pos == Vector3.zero) {
                                pos = legionFight.GetFightTransform(action.ListIndex, false).position;
                            }
                            if (defender.IsInPool) {
                                if (defender.Pool.Index != index) {
                                    defender.Pool = this;
                                    defender.Change(pos);
                                } else {
                                    Callback(defender);
                                }
                            } else {
                                Vector3 startPos = legionFight.GetReadyTransform(action.ListIndex, false).position;
                                defender.Pool = this;
                                defender.IsInPool = true;
                                defender.Pitch(startPos, pos);
                            }
                        }
                        break;
                    }case 2: {
                        attacker = legionFight.getSolider(action.AttackerInstanceId, true);
                        defender = legionFight.getSolider(action.TargetInstanceId, false);
                        // Starts the harm list at its first entry. processAttackAction plays that
                        // hit, and later hits follow from Callback.
                        harmIndex = 0;
                        isSetWinAnimation = false;
                        processAttackAction();
                        break;
                    }case 3: {
                        // Withdrawal. A TargetInstanceId of -1 means the attacker leaves;
                        // otherwise the defender leaves. The leaving soldier goes from its saved
                        // slot position to its ready transform and is flagged as outside any slot,
                        // while the soldier left behind in the slot is hidden.
                        if (action.TargetInstanceId == -1) {
                            attacker = legionFight.getSolider(action.AttackerInstanceId, true);
                            Vector3 startPos = AttackPosition;
                            Vector3 endPos = legionFight.GetReadyTransform(action.ListIndex, true).position;
                            attacker.Pool = this;
                            attacker.IsInPool = false;
                            attacker.Descent(startPos, endPos);
                            if (defender != null) {
                                NGUITools.SetActive(defender.gameObject, false);
                            }
                        } else {
                            defender = legionFight.getSolider(action.TargetInstanceId, false);
                            Vector3 startPos = DefendPosition;
                            Vector3 endPos = legionFight.GetReadyTransform(action.ListIndex, false).position;
                            defender.Pool = this;
                            defender.IsInPool = false;
                            defender.Descent(startPos, endPos);
                            if (attacker != null) {
                                NGUITools.SetActive(attacker.gameObject, false);
                            }
                        }
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// 移除对象
    /// </summary>
    private void removePlayer(int id) {
        // Checks the attacker first, so only one side is dropped per call.
        if (attacker != null && attacker.Player.Role_instance_id == id) {
            attacker = null;
        } else if (defender != null && defender.Player.Role_instance_id == id) {
            defender = null;
        }
    }

    /// <summary>
    /// Called by a soldier when its animation ends, and directly by setAction for a soldier that is
    /// already in place. During a type 2 action it advances the hits. Otherwise, and once the hits
    /// and the win step are done, it marks this soldier finished and frees the slot when the other
    /// side is absent or also finished.
    /// </summary>
    public void Callback(LegionPlayerScript player)
    {
        if (action != null && action.Type == 2) {
            // Pre-decrement: with 2 pending, the first call leaves 1 and returns, and the second
            // reaches 0 and continues. With 0 pending the call goes straight on.
            if (pendingCallbacks > 0 && --pendingCallbacks > 0) {
                return;
            }
            if (processAttackAction()) {
                return;
            }
        }
        legionFight.setPlayerState(player.Player.Role_instance_id, true);
        bool isFinish = true;
        if (player.IsAttacker) {
            if (defender != null && !legionFight.getPlayerState(defender.Player.Role_instance_id)) {
                isFinish = false;
            }
        } else {
            if (attacker != null && !legionFight.getPlayerState(attacker.Player.Role_instance_id)) {
                isFinish = false;
            }
        }
        // Soldiers flagged IsDestroy are hidden once their part is done.
        if (player.IsDestroy) {
            Utils.SetActive(player.gameObject, false);
        }
        if (isFinish) {
            // Goes through the IsFree setter, which runs Clear and processAction.
            IsFree = true;
        }
    }
}
