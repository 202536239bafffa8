/*
 * Drives one marching unit on the country-fight map. A Unity Animation clip named "p" plus a path
 * id moves the unit along a path, while a UISpriteAnimation plays a run or attack sequence built
 * from its type, facing and action. Setting Response picks the unit type, attaches a head badge
 * and a timed protection effect, and places the cloud effect for MoveDir. When units of different
 * groups on the same path collide, a matching FightDtas entry sets both units' HP, pauses the path
 * animation and starts the attack; one second later the unit is removed if its end HP is zero,
 * otherwise it resumes.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using System;
using com.think.data.cache.player;
using com.think.data.prefab;

public class CountryFightMapPlayer : MonoBehaviour
{

    //--暴兵移动特效偏移量
    float[] moveEffectPoint = new float[] { 4.2f, -10.4f, -6.3f, 11.4f, 14f, 2f, -19f, 2f };

    //--暴兵移动特效偏移
    float[] moveEffectQ = new float[] { 0f, 0f, 259f, 0, 0, 87.5f, 0, 0, 0, 0, 180, 0 };
    //   --暴兵动画所在层名字
    string[] spriteAniName = new string[] { "Bing_", "Che_", "Qi_" };
    //   --暴兵动画的方向
    string[] spriteMoveDir = new string[] { "Up_", "Down_", "Left_", "Right_" };
    //   --暴兵动画运动状态
    string[] spriteAction = new string[] { "Attack", "Run" };

    /// <summary>
    /// Legacy Animation that carries the unit along its path; a non-null clip is the sign that
    /// InitAnimation has put the unit on a path, and collisions and DelPlayer2 check it.
    /// </summary>
    public Animation AM;

    /// <summary>
    /// Created or cleared each time Response is set; RemovePlayer is the only other code that
    /// changes it.
    /// </summary>
    private List<CountryFightMapPlayer> killPkayers;

    public UISpriteAnimation spriteYun;
    public UISpriteAnimation spritePlayer;
    /// <summary>
    /// Set once DelPlayer stages a city attack. While true, collisions are ignored, the attack
    /// state skips the HP popup and the one-second check, and a second DelPlayer call goes straight
    /// to DelPlayer2.
    /// </summary>
    private bool CityInFight = false;

    private GameObject protectEffect;
    public bool IsHasCollider { get; set; }
    public bool IsCallBollider { get; set; }
    /// <summary>
    /// Path this unit walks: its WaytResponse.Id must match the other unit's for a collision to
    /// count, it owns the shared fight effect, and its own owner receives SelfResponse on removal.
    /// </summary>
    public CountryFightPath MParnt { get; set; }
    public CountryFightMapViewer MapView { get; set; }
    /// <summary>
    /// When set, DelPlayer2 removes this unit from that unit's killPkayers list.
    /// </summary>
    public CountryFightMapPlayer FPlayer { get; set; }
    public bool WaitState { get; set; }

    public ClanFightPlayerSelfResponse SelfResponse { get; set; }

    //--kill
    public CountryFightMapPlayer killPlayer { set { } }

    public bool isMove { get; set; }

    public bool IsSelf { get; set; }
    //  --0小兵 1boss 2hero 3king
    public byte PlayerType { get; set; }
    /// <summary>
    /// Indexes spriteMoveDir (four entries) and the effect arrays at MoveDir*2 and MoveDir*3, so it
    /// must be 0 to 3.
    /// </summary>
    public int MoveDir { get; set; }
    /// <summary>
    /// Set by InitAnimation: 1 plays the clip forward, 0 backward. MoveEnd acts only when it is 1
    /// and MoveStart only when it is 0, so only the event at the far end of travel removes the
    /// unit.
    /// </summary>
    public int PathDir { get; set; }
    public int KillNum { get; set; }
    /// <summary>
    /// DelPlayer2 detaches and hides the object only when this or IsKill is true.
    /// </summary>
    public bool IsInPoint { get; set; }


    private ClanFightPlayerResponse response;
    public CountryFightMapPlayerOffice playerOffice { get; set; }
    public ClanFightPlayerResponse Response
    {
        get
        {
            return response;
        }

        set
        {
            response = value;
            // Animation prefixes index spriteAniName, which holds three entries.
            PlayerType = (byte)response.PlayerType;
            // The protection effect is added only for type 1 with positive GodTimes and only if
            // none is showing; CloseEffect removes it GodTimes seconds later.
            if (protectEffect == null && PlayerType == 1 && response.GodTimes > 0)
            {
                protectEffect = Utils.getInst(this.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_PROTECT_Effect));
                Invoke("CloseEffect", response.GodTimes);
            }
            // The badge is created once; later Response assignments only refresh its data.
            if (playerOffice == null)
            {
                

                UnityEngine.Object obj = null;
                // Badge choice: ranking id set and zero gives HEAD4 for the logged-in user and
                // HEAD1 for others; otherwise HEAD2 if IsSelf, else HEAD3. IsSelf must be set
                // before Response for this choice to see it.
                if (response.__isset.clan_ranking_id && response.Clan_ranking_id == 0)
                {
                     var uid = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
                     if (uid == response.Uid)
                     {
                         obj = PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_PLAYER_HEAD4);
                     }
                     else
                     {
                         obj = PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_PLAYER_HEAD1);
                     }
                }
                else
                if (IsSelf)
                {
                    obj = PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_PLAYER_HEAD2);
                }
                else
                {
                    obj = PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_PLAYER_HEAD3);
                }

                playerOffice = Utils.getInst(this.gameObject, obj).GetComponent<CountryFightMapPlayerOffice>();
            }
            playerOffice.Response = response;
            playerOffice.KillNum = response.WinnerKillNum;
            Vector3 temp = spriteYun.transform.localPosition;
            // Offsets are x,y pairs per direction: MoveDir 1 reads indexes 2 and 3, giving (-6.3,
            // 11.4).
            temp.x = moveEffectPoint[MoveDir * 2];
            temp.y = moveEffectPoint[MoveDir * 2 + 1];
            spriteYun.transform.localPosition = temp;

            // Type 1 is drawn at 1.5 scale; the else branch restores 1 so a later Response of
            // another type resets the size.
            if (PlayerType == 1)
            {
                spritePlayer.gameObject.transform.parent.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
			}
			else
			{
				spritePlayer.gameObject.transform.parent.transform.localScale = new Vector3(1f, 1f, 1f);
			}

            Vector3 tempE = spriteYun.transform.localEulerAngles;
            // Rotations are x,y,z triples per direction: MoveDir 1 reads indexes 3 to 5, giving
            // (0, 0, 87.5).
            tempE.x = moveEffectQ[MoveDir * 3];
            tempE.y = moveEffectQ[MoveDir * 3 + 1];
            tempE.z = moveEffectQ[MoveDir * 3 + 2];
            spriteYun.transform.localEulerAngles = tempE;

            if (killPkayers == null)
            {
                killPkayers = new List<CountryFightMapPlayer>();
            }
            else
            {
                killPkayers.Clear();
            }

        }
    }
    //  --0移动  1战斗
    //  --等于1的时候开始战斗动画
    public byte AttackState
    {
        set
        {
            // 0 plays the run sequence, 1 plays the attack; other values change nothing.
            if (value == 0)
            {
                InitMoveAtcion();
            }
            else if (value == 1)
            {
                // Example: PlayerType 1 facing MoveDir 2 gives the prefix "Che_Left_Attack".
                spritePlayer.namePrefix = spriteAniName[PlayerType] + spriteMoveDir[MoveDir] + spriteAction[0];
                spritePlayer.loop = true;
                spritePlayer.rebuild();
                spritePlayer.framesPerSecond = 8;
                // Cancelling first means a repeated attack state restarts the one-second timer
                // instead of queuing a second check.
                CancelInvoke("FightStatistical");
                if (!CityInFight)
                {
                    Invoke("FightStatistical", 1);
                    // StartHP and EndHP must already be set by the collision; 120 to 80 shows -40.
                    AddHp(this.EndHP - this.StartHP);
                }
            }
        }
    }

    private void AddHp(int hp)
    {
        PrefabComponentManager.ComponentConfigItem item = PrefabComponentManager.instance.GetPrefabComponentConfig(40304);
        GameObject go = Utils.getInst(this.gameObject, Resources.Load(item.Path));

        Pve3Hp pve3Hp = go.GetComponent<Pve3Hp>();
        pve3Hp.startHpAnim(hp, MoveDir == 1, this.gameObject, "EndHpAnim");
    }

    void FightStatistical()
    {
        // End HP zero means this unit lost the fight.
        if (EndHP == 0)
        {
            DelPlayer();
        }
        else
        {
            ContinueMove();
        }
    }
    //  -- 是否杀死别人
    bool isKill;
    public bool IsKill
    {
        set
        {
            isKill = value;
            if (isKill)
            {
                // A unit that killed stops counting as moving, and MoveEnd and MoveStart then skip
                // the map handoff.
                isMove = false;
            }
        }
        get
        {
            return isKill;
        }
    }
    void InitMoveAtcion()
    {
        spritePlayer.namePrefix = spriteAniName[PlayerType] + spriteMoveDir[MoveDir] + spriteAction[1];
        spritePlayer.framesPerSecond = 8;
        // Clearing the receiver stops the run loop from sending frame events.
        spritePlayer.eventReceiver = null;
        spritePlayer.loop = true;
        spritePlayer.rebuild();
    }

    void MoveEnd()
    {
        if (PathDir == 1)
        {
            isMove = false;
            if (IsSelf && !IsKill)
            {
                // Own units that did not kill tell the map to continue from the target point.
                MapView.StartMove(TargetPointIndex);
            }
            DelPlayer();
        }
    }


    void MoveStart()
    {
        if (PathDir == 0)
        {
            isMove = false;
            if (IsSelf && IsSelf && !IsKill)
            {
                MapView.StartMove(TargetPointIndex);
            }
            DelPlayer();
        }
    }

    public void DelPlayer()
    {

        // A boss reaching a stronghold of the opposing function type (group 1 with type 4, group 2
        // with type 3) plays a city attack: attack animation now, effect after one second, removal
        // after two.
        if (PlayerType == 1 && !CityInFight)
        {
            CountryFightStronghold stronghold = MapView.GetStronghold(TargetPointIndex);
            if (stronghold != null)
            {
                if (((response.Group == 1 && stronghold.PointResponse.FunctionTypte == 4) || (response.Group == 2 && stronghold.PointResponse.FunctionTypte == 3)))
                {
                    CityInFight = true;
                    Invoke("DelPlayer2", 2);
                    // CityInFight is set first, so this attack state skips the HP popup and the
                    // one-second check.
                    AttackState = 1;
                    transFightEffect = stronghold.gameObject.transform;
                    Invoke("AddFightEffect",1);
                    return;
                }
            }
        }
        DelPlayer2();
    }
    Transform transFightEffect;
    private void AddFightEffect()
    {
        Utils.getInst(transFightEffect.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_CITY_ATTACK));
    }

    public void DelPlayer2()
    {
        // Pending calls are cancelled so removal and the effect happen only once.
        CancelInvoke("DelPlayer");
        CancelInvoke("AddFightEffect");
		
		CancelInvoke ("AttackPlayer");
        if (AM.clip != null)
        {
            AM.Stop();
        }
        if (IsInPoint || isKill)
        {
            if (FPlayer != null)
            {
                FPlayer.RemovePlayer(this);
            }
            if (MParnt != null)
            {
                MParnt.DelPlayer(this, this.gameObject.name);
            }
            Utils.SetActive(this.gameObject, false);

        }
        // The self response is passed to the path's owner, then cleared so it is handed on only
        // once.
        if (SelfResponse != null)
        {
            if (MParnt != null)
            {
                if (MParnt.MParnt != null)
                {
                    MParnt.MParnt.PlayerSelfResponse = SelfResponse;
                }
            }
            SelfResponse = null;
        }
        WaitState = true;
        // Dropping the fight list means later collisions find no match.
        if (FightDtas != null)
        {
            FightDtas.Clear();
            FightDtas = null;
        }
    }

    void RemovePlayer(CountryFightMapPlayer countryFightMapPlayer)
    {
        if (killPkayers != null)
        {
            killPkayers.Remove(countryFightMapPlayer);
        }
    }

    public short TargetPointIndex { get; set; }
    public int StartHP { get; set; }
    public int EndHP { get; set; }

    /// <summary>
    /// Pending fight results for this unit; each collision that matches consumes one entry.
    /// </summary>
    public List<ClanFightSimpleFightDataResponse> FightDtas;

    void OnCollisionEnter(Collision collision)
    {
        CountryFightMapPlayer obj = collision.gameObject.GetComponent<CountryFightMapPlayer>();
        // A collision counts only outside a city fight, between units of different groups, on a
        // started path, with equal path ids. Unity calls this on both objects, so each side
        // searches its own FightDtas.
        if (!CityInFight && obj != null && response.Group != obj.response.Group && AM.clip != null && MParnt.WaytResponse.Id == obj.MParnt.WaytResponse.Id)
        {
            bool isF = false;
            if (FightDtas != null)
            {
                int len = FightDtas.Count;
                for (int i = 0; i < len; i++)
                {
                    ClanFightSimpleFightDataResponse data = FightDtas[i];
                    // Whichever side is the attacker, Winner 1 zeroes the attacker's end HP and
                    // any other value zeroes the defender's.
                    if (data.AttackerId == obj.Response.Uid)
                    {
                        isF = true;
                        obj.StartHP = data.AttackerStartHp;
                        obj.EndHP = data.AttackerEndHp;
                        this.StartHP = data.DefendStartHp;
                        this.EndHP = data.DefendEndHp;
                        if (data.Winner == 1)
                        {
                            obj.EndHP = 0;
                        }
                        else
                        {
                            this.EndHP = 0;
                        }
                        // The entry is removed and the loop stops right away, so the index stays
                        // valid.
                        FightDtas.RemoveAt(i);
                        break;
                    }
                    else if (data.DefendId == obj.response.Uid)
                    {
                        isF = true;
                        this.StartHP = data.AttackerStartHp;
                        this.EndHP = data.AttackerEndHp;
                        obj.StartHP = data.DefendStartHp;
                        obj.EndHP = data.DefendEndHp;
                        if (data.Winner == 1)
                        {
                            this.EndHP = 0;
                        }
                        else
                        {
                            obj.EndHP = 0;
                        }
                        FightDtas.RemoveAt(i);
                        break;
                    }
                }
            }

            if (isF)
            {
                TempStop();
                // One fight effect is shared per path, placed 95 left and 8 up from this unit and
                // named with the path id.
                if (MParnt.PathFightEffect == null)
                {

                    MParnt.PathFightEffect = Utils.getInst(this.gameObject.transform.parent.gameObject, MParnt.MParnt.objPathFightEffect);
                    Vector3 temp = this.gameObject.transform.localPosition;
                    temp.x -= 95f;
                    temp.y += 8f;
                    MParnt.PathFightEffect.transform.localPosition = temp;
                    MParnt.PathFightEffect.name = "effect - "+MParnt.WaytResponse.Id;
                }
                // Both units enter the attack state, so each runs its own one-second outcome
                // check.
                AttackState = 1;
                obj.AttackState = 1;
                obj.IsHasCollider = true;
                IsHasCollider = true;
                MParnt.IsFight = true;
            }
        }
    }

    public void ContinueMove()
    {
        IsHasCollider = false;
        AttackState = 0;
        // Resumes only after TempStop, restoring the saved clip time and speed.
        if (isWaitMove)
        {
            isWaitMove = false;
			if(AM.clip != null)
			{
            	AM[AM.clip.name].time = waitTime;
            	AM[AM.clip.name].speed = speed;
            	AM.Play(AM.clip.name);
			}
			IsFight = false;
        }
    }
    //暂停
    public void TempStop()
    {
        isWaitMove = true;
        // Needs AM.clip set; the collision check guarantees it before calling.
        waitTime = AM[AM.clip.name].time;
        speed = AM[AM.clip.name].speed;
        AM.Stop();
		IsFight = true;
    }

    void AddAniEvent(int pathId)
    {
       
        // Walks clips p{id}, p{id+1} and so on until one is missing, adding the end events to
        // each; events accumulate on the clip with every call.
        string pathName = "p" + pathId;
        AnimationClip animationClip = AM.GetClip(pathName);
        if (animationClip != null)
        {
            AnimationEvent animationEvent = new AnimationEvent();
            animationEvent.functionName = "MoveEnd";
            animationEvent.time = animationClip.length;
            animationClip.AddEvent(animationEvent);

            AnimationEvent animationEvent2 = new AnimationEvent();
            animationEvent2.functionName = "MoveStart";
            animationEvent2.time = 0;
            animationClip.AddEvent(animationEvent2);

            AddAniEvent(pathId + 1);
        }
    }

    void AddAniEvent(AnimationClip amc)
    {
        AnimationEvent animationEvent = new AnimationEvent();
        animationEvent.functionName = "MoveEnd";
        animationEvent.time = amc.length;
        amc.AddEvent(animationEvent);

        AnimationEvent animationEvent2 = new AnimationEvent();
        animationEvent2.functionName = "MoveStart";
        animationEvent2.time = 0;
        amc.AddEvent(animationEvent2);
    }

    public void InitAnimation(float time, float maxTime, byte moveDir, int pathId, bool isAddEvent)
    {
        if (AM.clip != null)
        {
            AM.Stop();
        }
        PathDir = moveDir;
        isMove = true;
        this.maxTime = maxTime;
        //      --根据时间获取对应的动画
        string pathName = "p" + pathId;
        AnimationClip amc = AM.GetClip(pathName);
        if (isAddEvent)
        {
            AddAniEvent(amc);
        }
        AM.clip = amc;
        // Example: time 3, maxTime 10, clip length 2 gives 0.6 s forward or 1.4 s backward, with
        // speed 0.2 or -0.2, so the full path always takes maxTime.
        AM[pathName].time = (moveDir == 1 ? time : maxTime - time) / maxTime * amc.length;
        float speed = amc.length / maxTime;
        AM[pathName].speed = speed * (moveDir == 1 ? 1 : -1);
        AM.Play(pathName);
        // Saved so ContinueMove can resume after a pause.
        waitTime = time;
        this.speed = AM[amc.name].speed;
    }
    public bool IsFight { get; set; }





    float maxTime;
    float waitTime;
    float speed;
    bool isWaitMove = false;

    /// <summary>
    /// Tints the unit sprite and, if it already exists, the badge, so Response should be set first.
    /// </summary>
    public Color CountryColor
    {
        set
        {
            spritePlayer.gameObject.GetComponent<UISprite>().color = value;
            if (playerOffice != null)
            {
                playerOffice.BackColor = value;
            }
        }
    }

    /// <summary>
    /// Runs GodTimes seconds after the protection effect appears, and only once because the field
    /// is cleared.
    /// </summary>
    void CloseEffect()
    {
        if (protectEffect != null)
        {
            Utils.SetActive(protectEffect, false);
            Destroy(protectEffect);
            protectEffect = null;
        }
    }
}
