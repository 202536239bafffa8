/*
 * Provides actions that destroy, hide or show the target object, using this component's own
 * GameObject when no target has been assigned.
 */
using UnityEngine;

public class Destroy : MonoBehaviour
{
    public GameObject target;

    void DestroyTarget()
    {
        if (target == null)
        {
            target = gameObject;
        }
        UnityEngine.GameObject.Destroy(target);
    }

    void Deactivate()
    {
        if (target == null)
        {
            target = gameObject;
        }
        Utils.SetActive(target, false);
    }

    void Activate()
    {
        if (target == null)
        {
            target = gameObject;
        }
        Utils.SetActive(target, true);
    }
}
