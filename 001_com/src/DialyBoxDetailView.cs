/*
 * Closes a reward detail popup by deactivating and destroying its own GameObject.
 */
using UnityEngine;

public class DialyBoxDetailView : MonoBehaviour
{
    public UILabel labelDetail;

    private void OnBack()
    {
        Utils.SetActive(gameObject, false);
        Destroy(gameObject);
    }
}
