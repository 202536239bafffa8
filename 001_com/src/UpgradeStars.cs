/*
 * Draws an upgrade level from 1 to 20 on five sprite slots. Levels 1 to 5 show that many grey
 * stars. Each later band of five fills all slots with the previous tier's sprite and turns the
 * first (level mod 5, or 5) slots into the next tier: star, moon, then sun. SetLevel starts from
 * Init, which hides the slots and returns the offset to x 0, and can then centre the offset over
 * the shown slots; PlayAniamtion spawns an effect on the last changed slot.
 */
using UnityEngine;

public class UpgradeStars : MonoBehaviour {
    private const string spriteStarHui = "10209";
    private const string spriteStar = "10210";
    private const string spriteMoon = "20863";
    private const string spriteSun = "20864";
    public UISprite[] itemsList;
    public GameObject offset;
    public GameObject prefabAniamtion;
    private int level;

    /// <summary>
    /// Expects exactly five slots; any other count is only logged.
    /// </summary>
    void Awake() {
        if (itemsList.Length != 5) {
            Debug.Log("error itemList!");
        }

        Init();
    }

    /// <summary>
    /// level从1开始
    /// </summary>
    public void SetLevel(int m_level, bool m_middle = false) {

        if (m_level > 20 && m_level < 0) {
            Debug.Log("error level!");
            return;
        }

        int lastIndex = 0;

        Init();

        // Level 3 shows three grey stars and sets lastIndex to 3. Levels of 0 or below, or above
        // 20, match no branch, so every slot stays hidden and lastIndex stays 0.
        if (m_level < 6) {

            for (int i = 0; i < m_level; i++) {
                Utils.SetActive(itemsList[i].gameObject, true);
                itemsList[i].spriteName = spriteStarHui;
                lastIndex += 1;
            }

        } else if (m_level < 11) {

            for (int i = 0; i < itemsList.Length; i++) {
                Utils.SetActive(itemsList[i].gameObject, true);
                itemsList[i].spriteName = spriteStarHui;
            }

            // Level 8 gives 8 % 5 = 3, so three stars sit before two grey ones; level 10 gives 0,
            // which maps to 5 and fills every slot.
            int tempLen = m_level % 5 == 0 ? 5 : m_level % 5;

            for (int j = 0; j < tempLen; j++) {
                itemsList[j].spriteName = spriteStar;
            }

            lastIndex = itemsList.Length;

        } else if (m_level < 16) {
            for (int i = 0; i < itemsList.Length; i++) {
                Utils.SetActive(itemsList[i].gameObject, true);
                itemsList[i].spriteName = spriteStar;
            }

            int tempLen = m_level % 5 == 0 ? 5 : m_level % 5;

            for (int j = 0; j < tempLen; j++) {
                itemsList[j].spriteName = spriteMoon;
            }

            lastIndex = itemsList.Length;

        } else if (m_level < 21) {
            for (int i = 0; i < itemsList.Length; i++) {
                Utils.SetActive(itemsList[i].gameObject, true);
                itemsList[i].spriteName = spriteMoon;
            }

            int tempLen = m_level % 5 == 0 ? 5 : m_level % 5;

            for (int j = 0; j < tempLen; j++) {
                itemsList[j].spriteName = spriteSun;
            }

            lastIndex = itemsList.Length;
        }

        //未清空时居中
        if (m_middle && offset != null && lastIndex != 0) {
            // Averages the x of slot 0 and slot Length - lastIndex. Three shown stars give slots 0
            // and 2, whose midpoint is slot 1; a full row of five gives slot 0 alone.
            float positionX = (itemsList[0].transform.localPosition.x + itemsList[itemsList.Length - lastIndex].transform.localPosition.x) / 2;
            offset.transform.localPosition = new Vector3(positionX, offset.transform.localPosition.y, offset.transform.localPosition.z);
        }

    }

    /// <summary>
    /// Hides every non-null slot and moves the offset back to x 0, keeping its y and z.
    /// </summary>
    private void Init() {

        level = 0;

        for (int i = 0; i < itemsList.Length; i++) {

            UISprite item = itemsList[i];

            if (item != null) {

                Utils.SetActive(item.gameObject, false);
            }
        }

        if (offset != null) {
            offset.transform.localPosition = new Vector3(0, offset.transform.localPosition.y, offset.transform.localPosition.z);
        }

    }

    /// <summary>
    /// m_level从1开始
    /// </summary>
    public void PlayAniamtion(int m_level) {

        if (m_level < 1 || m_level > 20) {
            Debug.Log("error!m_level:" + m_level);
            return;
        }

        // The slot changed last: level 12 gives 2 and so itemsList[1]; level 15 gives 5. After the
        // range check it cannot be 0.
        int index = m_level % 5 == 0 ? 5 : m_level % 5;


        if (index != 0 && prefabAniamtion != null) {

            Utils.getInst(itemsList[index - 1].gameObject, prefabAniamtion);

        }

    }
}
