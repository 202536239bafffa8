/*
 * Shows a general's star rating as a row of sprites. Star stores the count, hides the object at
 * zero and, through IsOpen, shows that many sprites and recentres the row. Star3 shows an upgrade
 * with two sprite names, and PlayAniamtion spawns an effect on one star.
 */
using UnityEngine;
public class GeneralStar : MonoBehaviour {


	private int star;
	public UISprite[] stars;

	public int Star{
		set {
			star = value;
			Utils.SetActive(this.gameObject, (star > 0));
			IsOpen = true;
		}
	}
	
	public int Star2{
		set {
			// Sets the first value sprites to one name without changing visibility.
			for(int i = 0, j = 0; i < stars.Length && j < value; i++, j ++){
				stars[i].spriteName = "10210";
			}
		}
	}
	/// <summary>
	/// The first m_star02 sprites get one name, then the first min(m_star01, m_star02) are
	/// overwritten with the other, and min(m_star02, stars.Length) are shown.
	/// </summary>
	public void Star3(int m_star01,int m_star02){
		for(int i = 0; i<stars.Length; i++){
			Utils.SetActive(stars[i].gameObject, false);
		}
		for(int j = 0;j < m_star02 && j < stars.Length;j++){		//m_star02为升级后的星数
			stars[j].spriteName = "10209";
		}
		for(int j = 0;j < m_star01 && j < stars.Length && j < m_star02;j++){		//m_star01为升级前的星数
			stars[j].spriteName = "10210";
		}
		star = (m_star02 > stars.Length) ? stars.Length : m_star02;		//m_star02为升级后的星数
		for(int i = 0; i < star && i < stars.Length;i++)
        	Utils.SetActive(stars[i].gameObject, true);
	}
	
	public bool IsOpen {
		set {
			if(value){
				for(int i = 0; i < stars.Length; i++){
					Utils.SetActive(stars[i].gameObject, i < star);
					stars[i].spriteName = "10210";
				}
				Vector3 pos = this.gameObject.transform.localPosition;
				// Centres a row with 28-unit spacing using integer maths: 1 star gives x = 55, 2
				// give 41 and 3 give 27.
				pos.x = 55 - ((star - 1) * 28) / 2;
				this.gameObject.transform.localPosition = pos;
			}else{
				for(int i = 0; i < stars.Length; i++){
					Utils.SetActive(stars[i].gameObject, false);
				}
			}
		}
	}


	public GameObject prefabAniamtion;
	
	//动画播放
	public void PlayAniamtion(int m_index)
	{
		//索引1开始
		if(m_index < 1 || m_index > stars.Length)
		{
			Debug.Log("error!m_index:"+m_index);
			return;
		}
		
		if(prefabAniamtion != null)
        {
        	Utils.getInst(stars[m_index-1].gameObject, prefabAniamtion);
		}
	}
}
