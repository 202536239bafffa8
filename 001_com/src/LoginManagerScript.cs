/*
 * Base for swappable login panels: LoadNextView spawns the next panel under the shared LoginParent
 * and passes that parent on, and Back hides and destroys the current panel.
 */
using UnityEngine;
using com.think.data.prefab;

public class LoginManagerScript : MonoBehaviour {
	
	public GameObject LoginParent
	{
		get;
		set;
	}
	
	public void Back()
	{
		Utils.SetActive(gameObject , false);
		Destroy(gameObject);
	}
	
	protected virtual void LoadNextView (int id)
	{
		Utils.getInst(LoginParent, PrefabComponentManager.instance.GetPrefabComponent(id)).GetComponent<LoginManagerScript>().LoginParent = LoginParent;
	}
	

}
