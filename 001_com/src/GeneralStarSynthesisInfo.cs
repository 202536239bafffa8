/*
 * Drives the star-synthesis panel. It shows which copies of the chosen star sit in the four
 * material slots, the lucky and protection charm toggles with their auto-buy options, and the
 * success percentage, and it sends the synthesis request. The GeneralStar setter resets and
 * refills the slots, SetSynthesisCharm supplies the owned charms, and OnItemOperation handles
 * numbered button events that flip entries of synthesisOperation and synthesisItem.
 * GetSyntnesisSpecial recomputes the percentage and also recounts synthesisItemNum from
 * synthesisItem, so code that reads the count afterwards sees the recounted value. OnSynthesis
 * plays effects and defers Send, which builds the request from the same toggle arrays.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;
using com.think.scene.generalStar;
using com.think.data.prefab;

public class GeneralStarSynthesisInfo : MonoBehaviour
{
	/// <summary>
	/// Toggle states indexed by button event minus one. Indices 0 and 1 are the charm toggles, and
	/// 2 and 3 are their auto-buy options (charm index plus 2). The parent of sprite 4 is the
	/// star-buy row, and 5 switches Send to batch mode.
	/// </summary>
	private bool[] synthesisOperation = new bool[6]; 
	
	/// <summary>
	/// One flag per material slot (events 17 to 20). A true entry means the slot holds a copy of
	/// the current star, and each one adds the star's Probability in GetSyntnesisSpecial.
	/// </summary>
	private bool[] synthesisItem = new bool[4]; 
	
	/// <summary>
	/// The first half holds the main slot icons and the second half their overlay icons, paired by
	/// an offset of Length/2. With 8 sprites, slot 2 uses entries 2 and 6.
	/// </summary>
	public UISprite[] spriteStarIcons; 
	
	public UILabel labelNameLucky; 
	
	public UILabel labelNumLucky;

	public UILabel labelNameProtection; 
	
	public UILabel labelNumProtection;

	public UILabel labelprobabilitySpecial; 
	
	public UILabel labelprobabilitySpecialText;

	public UILabel labelNoEnoughText; 
	
	public UISprite spriteLuckyIcon; 
	
	public UISprite spriteProtectionIcon; 
	
	public UISprite spriteSpecialIcon; 
	
	public UISprite spriteSpecialIcon2; 

	public UILabel labelSynthesisTip; 

	public UILabel labelStarBuy; 

	public UISprite[] spriteSynthesisOperation; 
	
	public Transform transItemProbtection; 

	/// <summary>
	/// str_key inside this text is replaced by StarBuyLv to build the labelStarBuy text.
	/// </summary>
	private string starBuyTip = "军牌不足自动购买(&级军牌)";
	
	private string str_key = "&";

	private GameObject objItemProbtection; 
	
	/// <summary>
	/// Number of filled slots, kept in step with synthesisItem by the setter, the slot clicks and
	/// the recount in GetSyntnesisSpecial.
	/// </summary>
	private int synthesisItemNum;
	
	/// <summary>
	/// Batch count for the request. Send overwrites it only when synthesisOperation[5] is on;
	/// otherwise 1 is sent instead.
	/// </summary>
	public int synthesisNum = 10;

	/// <summary>
	/// Grey tint for a charm icon when no charm of that type is owned.
	/// </summary>
	private Color colorNull = new Color(0.35f, 0.35f, 0.35f); 

	public UITweener.Method method = UITweener.Method.BounceIn;

	public float duration = 0.5f;

	/// <summary>
	/// True when the star level indexes past either icon table, so no next-level icon exists. This
	/// blocks synthesis and replaces the percentage with the max-level text.
	/// </summary>
	private bool isMaxLv;

	private StarBagResponse generalStar;
	
	private void Start()
	{
		InitCharm();
	}
	
	/// <summary>
	/// Fills the names and icons of the protection and lucky charm rows from the charm config once
	/// at start. SetSynthesisCharm later replaces the icons with those of the owned items.
	/// </summary>
	private void InitCharm()
	{
		List<CharmItem> charms = GeneralStarManager.instance.GetCharms();
		int count = charms.Count;
		for (int i = 0; i < count; i++)
		{
			CharmItem item = charms[i];
			if (item.CharmType == (int)GeneralStarManager.CharmType.ProtectionCharm)
			{
				labelNameProtection.text = item.CharmName;
				spriteProtectionIcon.spriteName = Convert.ToString(item.CharmIcon);
				Utils.SetActive(spriteProtectionIcon.gameObject, true);
			}
			else if (item.CharmType == (int)GeneralStarManager.CharmType.LuckyCharm)
			{
				labelNameLucky.text = item.CharmName;
				spriteLuckyIcon.spriteName = Convert.ToString(item.CharmIcon);
				Utils.SetActive(spriteLuckyIcon.gameObject, true);
			}
		}
		labelSynthesisTip.text = GeneralStarManager.instance.StarSynthesisInfo;
	}
	
	public StarBagResponse GeneralStar
	{
		get
		{
			return generalStar;
		}
		// Assigning a star hides every slot icon and both result icons and clears the slot flags.
		// It then auto-fills as many slots as half the icon array allows, limited by the copies
		// owned, and shows the next-level icons.
		set
		{
			generalStar = value;
			// The star-buy row is shown only from StarBuyLv upward; its text names that level.
			if(generalStar.StarDetail.Star_lvl >= GeneralStarManager.instance.StarBuyLv)
			{
				Utils.SetActive(spriteSynthesisOperation[4].gameObject.transform.parent.gameObject, true); 
                labelStarBuy.text = Utils.replace(starBuyTip, str_key, Convert.ToString(GeneralStarManager.instance.StarBuyLv));
			}
			else
			{
				Utils.SetActive(spriteSynthesisOperation[4].gameObject.transform.parent.gameObject, false);
			}
			// Runs over the whole sprite array but clears synthesisItem only at indices it has.
			for (int j = 0; j < this.spriteStarIcons.Length; j++)
			{
				Utils.SetActive(this.spriteStarIcons[j].gameObject, false);
				if(j < this.synthesisItem.Length)
				{
					this.synthesisItem[j] = false;
				}			
			}
			Utils.SetActive(this.spriteSpecialIcon.gameObject, false); 
			Utils.SetActive(this.spriteSpecialIcon2.gameObject, false); 
			synthesisItemNum = 0;
			// With zero copies owned no slot is filled, and the hint labels keep whatever they
			// showed before.
			if (generalStar.Nums != 0)
			{
				// Takes the smaller of half the sprite count and Nums. With 8 sprites, Nums 6
				// fills 4 slots and Nums 2 fills 2.
				synthesisItemNum = this.spriteStarIcons.Length/2 > generalStar.Nums ? generalStar.Nums : this.spriteStarIcons.Length/2;
				this.AddSynthesisItem(synthesisItemNum); 
				ShowProbabilityText(synthesisItemNum);
				
                /// 获取icon配表
				string[] strIcons = GeneralStarManager.instance.StarIcons2();
				string[] strIcons1 = GeneralStarManager.instance.StarIcons();
				if (strIcons1 != null && strIcons != null)	
				{
                    int iIndex = generalStar.StarDetail.Star_lvl;  /// 获取 icon 等级
					// The star level indexes both icon tables. With tables of length 10, level 10
					// counts as max level.
					isMaxLv = !(iIndex < strIcons1.Length) || !(iIndex < strIcons.Length);
					if (isMaxLv)
					{
						if(labelNoEnoughText != null)
						{
							Utils.SetActive(labelNoEnoughText.gameObject, false);
						}
						if(labelprobabilitySpecial != null && labelprobabilitySpecialText != null)
						{
							labelprobabilitySpecial.text = "[ff0000]已达最高等级!";
							Utils.SetActive(labelprobabilitySpecial.gameObject, true);
							Utils.SetActive(labelprobabilitySpecialText.gameObject, true);
						}
					}
					else
					{
						this.spriteSpecialIcon.spriteName = strIcons1[iIndex]; 
						Utils.SetActive(this.spriteSpecialIcon.gameObject, true);
						this.spriteSpecialIcon2.spriteName = strIcons[iIndex];
						// An overlay entry of "0" keeps the second result icon hidden.
						Utils.SetActive(this.spriteSpecialIcon2.gameObject, true && strIcons[iIndex] != "0");
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Fills slots 0 to m_count-1 with the star icon from StarIcons at IconID - 1, so IconID 3
	/// reads entry 2. When StarIcons2 has a non-"0" entry, the matching second-half sprite gets the
	/// overlay. Each filled slot is marked in synthesisItem, so m_count has to fit both that array
	/// and half the sprites.
	/// </summary>
	private void AddSynthesisItem(int m_count)
	{
		for (int i = 0; i <= m_count - 1; i++)
		{
            int index = generalStar.StarDetail.IconID - 1;
			string[] strIcons = GeneralStarManager.instance.StarIcons();
			string[] strIcons2 = GeneralStarManager.instance.StarIcons2();
			this.spriteStarIcons[i].spriteName = strIcons[index]; 
			Utils.SetActive(this.spriteStarIcons[i].gameObject, true);
            
			if (index < strIcons2.Length && strIcons2[index] != "0")
			{
				int iStart = (this.spriteStarIcons.Length/2);
				Utils.SetActive(this.spriteStarIcons[i + iStart].gameObject, true);
				this.spriteStarIcons[i + iStart].spriteName = strIcons2[index];
			} 
			this.synthesisItem[i] = true; 
		}
	}

	/// <summary>
	/// Chooses the hint by slot count: 0 shows the put-in-four prompt, 1 to 3 the number still
	/// missing, and 4 the percentage. Any other value changes nothing.
	/// </summary>
	private void ShowProbabilityText(int m_item_num)
	{
		// Computed before the branch because GetSyntnesisSpecial recounts synthesisItemNum, which
		// the missing-count text reads. With 3 slots filled it shows 4 - 3 = 1.
		string str = GetSyntnesisSpecial() + "%"; 
		if(m_item_num == 0)
		{
			if(labelNoEnoughText != null)
			{
				Utils.SetActive(labelNoEnoughText.gameObject, true);
				labelNoEnoughText.text = "请放入4个军牌";
			}
			if(labelprobabilitySpecial != null && labelprobabilitySpecialText != null)
			{
				Utils.SetActive(labelprobabilitySpecial.gameObject, false);
				Utils.SetActive(labelprobabilitySpecialText.gameObject, false);
			}
		}
		else if(m_item_num >= 1 && m_item_num <=3)
		{
			if(labelNoEnoughText != null)
			{
				Utils.SetActive(labelNoEnoughText.gameObject, true);
                labelNoEnoughText.text = "还差" + (4-synthesisItemNum).ToString() + "个军牌";
			}
			if(labelprobabilitySpecial != null && labelprobabilitySpecialText != null)
			{
				Utils.SetActive(labelprobabilitySpecial.gameObject, false);
				Utils.SetActive(labelprobabilitySpecialText.gameObject, false);
			}
		}
		else if(m_item_num == 4)
		{
			if(labelNoEnoughText != null)
			{
				Utils.SetActive(labelNoEnoughText.gameObject, false);
			}
			if(labelprobabilitySpecial != null && labelprobabilitySpecialText != null)
			{
				labelprobabilitySpecial.text = str;
				Utils.SetActive(labelprobabilitySpecial.gameObject, true);
				Utils.SetActive(labelprobabilitySpecialText.gameObject, true);
			}
		}
	}

    private int luckyCharmNum;

    private int probabilityCharmNum;

    private int lucky_probability;

	private int luckyId;

	private int probabilityId;

	private BagResponse luckyCharm;

	private BagResponse probilityCharm;
	
	/// <summary>
	/// Receives the first owned lucky and protection items with their summed counts. A null item
	/// only greys its icon; luckyId, probabilityId and lucky_probability keep their earlier values.
	/// </summary>
	public void SetSynthesisCharm(BagResponse lucky,int luckyNum,BagResponse probility,int probilityNum)
	{
		this.luckyCharm = lucky;
		this.probilityCharm = probility;
		if(lucky != null)
		{
			this.spriteLuckyIcon.spriteName = Convert.ToString(lucky.ItemDetail.IconID);
			// This bonus is added to the slot total in GetSyntnesisSpecial.
			this.lucky_probability = lucky.ItemDetail.Wish_probability;
			this.luckyId = lucky.ItemId;
			this.spriteLuckyIcon.color = Color.white;
		}
		else
		{
			this.spriteLuckyIcon.color = colorNull;
		}
		luckyCharmNum = luckyNum;
		this.labelNumLucky.text = Convert.ToString(luckyNum);
		if(probility != null)
		{
			this.spriteProtectionIcon.spriteName = Convert.ToString(probility.ItemDetail.IconID);
			this.probabilityId = probility.ItemId;
			this.spriteProtectionIcon.color = Color.white;
		}
		else
		{
			this.spriteProtectionIcon.color = colorNull;
		}
		probabilityCharmNum = probilityNum;
		this.labelNumProtection.text = Convert.ToString(probilityNum);
	}

    /// <summary>
    /// Dispatches numbered button events: 10 and 11 open the charm purchase view, 1 to 6 flip a
    /// synthesisOperation toggle, and 17 to 20 fill or empty a material slot. Other values are
    /// ignored.
    /// </summary>
    private void OnItemOperation(int keyEvent)
    {
        switch (keyEvent)
        {
            case 10: //装备护符
            case 11: //装备幸运贴
                {
                // The event offset is the charm type. When buying is disabled for that type,
                // protection shows a tip and lucky does nothing.
                byte index = (byte)(keyEvent - 10);
                if (index == (byte)GeneralStarManager.CharmType.ProtectionCharm && GeneralStarManager.instance.ProtectionCharmBuy == 0)
                {
                    SceneManager.Instance.AddTips(GeneralStarManager.instance.ProtectionCharmBuyTip);
                }
                else if (index == (byte)GeneralStarManager.CharmType.LuckyCharm && GeneralStarManager.instance.LuckyCharmBuy == 0)
                {

                }
                else
                {
                    // Loads view 60601 and hands it the charm type.
                    GeneralStarCharmBuyViewer charmBuy = SceneManager.Instance.loadScene<GeneralStarCharmBuyViewer>(60601);
                    if (charmBuy != null)
                    {
                        charmBuy.CharmType = index;
                    }
                }
                break;
                }
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
                // Event 1 maps to index 0.
                byte itemIndex = (byte)(keyEvent - 1);
                // The flag is flipped first; the branches below may set it back.
                synthesisOperation[itemIndex] = !synthesisOperation[itemIndex];
                if (itemIndex < 2)
                {
                    if (synthesisOperation[itemIndex])
                    {
                        // Turning on a charm that is not owned is refused. The flag is reset and
                        // the icon highlighted, and the return skips the sprite update, so the
                        // button keeps its off look.
                        if ((itemIndex == (int)GeneralStarManager.CharmType.LuckyCharm && this.luckyCharm == null) ||
                            (itemIndex == (int)GeneralStarManager.CharmType.ProtectionCharm && this.probilityCharm == null))
                        {
                            synthesisOperation[itemIndex] = false;
                            Transform t = itemIndex == 1 ? spriteLuckyIcon.transform : spriteProtectionIcon.transform;
                            // The highlight id is the low 24 bits of the current time.
                            SceneManager.Instance.createHighLight((int)(Utils.getCurrentTime() & 0x0FFFFFF), t, 1, 1);
                            return;
                        }
                        else
                        {
                            // The auto-buy row appears only if the config enables auto-buy for
                            // this charm type.
                            bool show = (itemIndex == (int)GeneralStarManager.CharmType.ProtectionCharm && GeneralStarManager.instance.ProtectionCharmAutoBuy == 1) ||
                                (itemIndex == (int)GeneralStarManager.CharmType.LuckyCharm && GeneralStarManager.instance.LuckyCharmAutoBuy == 1);
                            Utils.SetActive(this.spriteSynthesisOperation[itemIndex + 2].gameObject.transform.parent.gameObject, show);
                            if (itemIndex == 0)
                            {
                                // The protection-icon clone is created once. It moves from the
                                // icon's parent position to transItemProbtection while growing to
                                // 250, then, after a delay equal to duration, shrinks to 120. It
                                // lives until the toggle is turned off.
                                if (objItemProbtection == null)
                                {
                                    objItemProbtection = Utils.getInst(gameObject, this.spriteProtectionIcon.gameObject);
                                    TweenPosition tweenPosition = objItemProbtection.AddComponent<TweenPosition>();
                                    tweenPosition.from = this.spriteProtectionIcon.transform.parent.localPosition;
                                    tweenPosition.to = transItemProbtection.localPosition;
                                    tweenPosition.duration = duration;
                                    tweenPosition.method = method;

                                    Vector3 big = new Vector3(250f, 250f, 1f);
                                    Vector3 normal = new Vector3(120f, 120f, 1f);

                                    TweenScale bigScale = objItemProbtection.AddComponent<TweenScale>();
                                    bigScale.from = spriteSpecialIcon.transform.localScale;
                                    bigScale.to = big;
                                    bigScale.duration = duration;

                                    TweenScale normalScale = objItemProbtection.AddComponent<TweenScale>();
                                    normalScale.from = big;
                                    normalScale.to = normal;
                                    normalScale.delay = duration;
                                    normalScale.duration = duration;

                                    // The chained assignment applies the same easing to all three
                                    // tweens.
                                    tweenPosition.method = bigScale.method = normalScale.method = method;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Turning a charm off also clears and hides its auto-buy option, so Send
                        // no longer passes it.
                        this.synthesisOperation[itemIndex + 2] = false;
                        this.spriteSynthesisOperation[itemIndex + 2].spriteName = "10115";
                        Utils.SetActive(this.spriteSynthesisOperation[itemIndex + 2].gameObject.transform.parent.gameObject, false);

                        if (itemIndex == 0 && objItemProbtection != null)
                        {
                            Utils.SetActive(objItemProbtection, false);
                            GameObject.Destroy(objItemProbtection);
                            objItemProbtection = null;
                        }
                    }
                    // Index 1 (lucky) and index 3 (its auto-buy) change the percentage. The label
                    // is refreshed only when all four slots are full, matching
                    // ShowProbabilityText.
                    if (itemIndex == 1 || itemIndex == 3)
                    {
                        //更新概率数字
                        if (this.synthesisItemNum == 4)
                        {
                            if (labelprobabilitySpecial != null && labelprobabilitySpecialText != null)
                            {
                                Utils.SetActive(labelprobabilitySpecial.gameObject, true);
                                Utils.SetActive(labelprobabilitySpecialText.gameObject, true);
                                labelprobabilitySpecial.text = GetSyntnesisSpecial() + "%";
                            }

                            if (labelNoEnoughText != null)
                            {
                                Utils.SetActive(labelNoEnoughText.gameObject, false);
                            }
                        }
                    }
                }
                // The button sprite switches between two names to show the on or off state.
                this.spriteSynthesisOperation[itemIndex].spriteName = synthesisOperation[itemIndex] ? "10116" : "10115";
                break;
            case 17:
            case 18:
            case 19:
            case 20:
                // Event 17 maps to slot 0.
                int starItemIndex = keyEvent - 17;
                bool active = synthesisItem[starItemIndex];
                bool isSelect = false;
                if (!active)
                {
                    // A slot can be filled only while fewer copies are placed than owned, so with
                    // Nums 3 and 3 slots filled, clicking an empty slot does nothing. Emptying a
                    // slot is always allowed.
                    if (generalStar != null && synthesisItemNum + 1 <= generalStar.Nums)
                    {
                        synthesisItemNum++;
                        isSelect = true;
                    }
                    else
                    {
                        isSelect = false;

                    }
                }
                else
                {
                    synthesisItemNum--;
                    isSelect = true;
                }
                if (isSelect)
                {
                    this.synthesisItem[starItemIndex] = !this.synthesisItem[starItemIndex];
                    active = this.synthesisItem[starItemIndex];
                    int index = generalStar.StarDetail.IconID - 1;
                    string[] strIcons = GeneralStarManager.instance.StarIcons();
                    string[] strIcons2 = GeneralStarManager.instance.StarIcons2();
                    this.spriteStarIcons[starItemIndex].spriteName = strIcons[index];
                    Utils.SetActive(this.spriteStarIcons[starItemIndex].gameObject, active);
                    if (index < strIcons2.Length && strIcons2[index] != "0")
                    {
                        Utils.SetActive(this.spriteStarIcons[starItemIndex + this.spriteStarIcons.Length / 2].gameObject, active);
                        this.spriteStarIcons[starItemIndex + this.spriteStarIcons.Length / 2].spriteName = strIcons2[index];
                    }
                    // At max level the max-level text stays in place of the percentage.
                    if (isMaxLv)
                    {
                        if (labelprobabilitySpecial != null && labelprobabilitySpecialText != null)
                        {
                            Utils.SetActive(labelprobabilitySpecial.gameObject, true);
                            Utils.SetActive(labelprobabilitySpecialText.gameObject, true);
                            labelprobabilitySpecial.text = "[ff0000]已达最高等级!";

                        }
                        if (labelNoEnoughText != null)
                        {
                            Utils.SetActive(labelNoEnoughText.gameObject, true);
                        }
                    }
                    else
                    {
                        ShowProbabilityText(synthesisItemNum);
                    }
                }
                break;
        }
    }

	/// <summary>
	/// 获取合成概率
	/// </summary>
	/// <returns>The syntnesis special.</returns>
	private int GetSyntnesisSpecial()
	{
        int probability = 0;
        // The count is rebuilt in the loop below as a side effect that ShowProbabilityText relies
        // on.
        synthesisItemNum = 0;////重置

	    if(this.GeneralStar != null)
	    {
	        for (int i = 0, len = this.synthesisItem.Length; i < len; i++)
	        {
	            if (this.synthesisItem[i]) 
	            {
                    probability += this.GeneralStar.StarDetail.Probability; 
                    synthesisItemNum ++; //// 重新计算原材料的数量
				}
			}
		}
		if (( this.synthesisOperation[1] && this.luckyCharm != null) || this.synthesisOperation[3])
		{
            probability += this.lucky_probability; 
		}

        // A total of zero or less hides both result icons.
        if(probability <= 0)
        {
            Utils.SetActive(this.spriteSpecialIcon.gameObject, false);
            Utils.SetActive(this.spriteSpecialIcon2.gameObject, false);
        }

        if(probability > 100)
        {
            probability = 100;
        }

        return probability;
	}

    /// <summary>
    /// 点击合成按钮
    /// </summary>
    private void OnSynthesis()
    {
        if (generalStar != null)
        {
			if(isMaxLv)
			{
				SceneManager.Instance.AddTips("该军牌已达最大等级，无法合成！");
			}
            else if (synthesisItemNum > 0)
            {
                base.Invoke("Send", 0f);
                UnityEngine.Object instObj = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_STAR_SYNTHESIS_1);
                if (instObj != null)
                {
                    for (int i = 0, len = this.synthesisItem.Length; i < len; i++)
                    {
                        if (this.synthesisItem[i])
                        {
                            Utils.getInst(this.spriteStarIcons[i].transform.parent.gameObject, instObj);
                        }
                    }
                }

				UnityEngine.Object instObj2 = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_STAR_SYNTHESIS_3);
				if (instObj2 != null)
				{
					Utils.getInst(this.spriteSpecialIcon.transform.parent.gameObject, instObj2); 
				}
            }
        }
    }

	/// <summary>
	/// Send the synthesis request.
	/// </summary>
	private void Send()
	{
		// Sends request type 4 in batch mode and 3 otherwise. The batch count is Nums divided by
		// the filled slots, so 10 copies with 4 slots gives 2. A charm id is sent only when its
		// toggle is on and the charm is owned or auto-buy is on; otherwise 0 is sent.
		if(synthesisItemNum >0)
		{
			if (synthesisOperation[5] && generalStar != null)
			{
				synthesisNum = generalStar.Nums/synthesisItemNum;
			}
			int probabilityNum = this.synthesisOperation[0] && (this.probilityCharm != null || this.synthesisOperation[2]) ? this.probabilityId : 0;
			int luckNum = this.synthesisOperation[1] && (this.luckyCharm != null || this.synthesisOperation[3]) ? this.luckyId : 0;
			
				RequestFactory.SendPlayerStarBagRequest((byte)(synthesisOperation[5] ? 4 : 3), 0, generalStar.Star_id, 0, synthesisItemNum, probabilityNum, luckNum, synthesisOperation[2], synthesisOperation[3], synthesisOperation[5] ? synthesisNum : 1);
		}
	}
}
