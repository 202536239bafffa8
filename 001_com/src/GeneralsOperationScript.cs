/*
 * On press, reads Id and HasOwnership from the first GeneralsAttributeScript under objl and queues
 * a generals-operation request built from those values.
 */
using UnityEngine;
using com.think.io;

public class GeneralsOperationScript : MonoBehaviour
{
    public GameObject objl;

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            GeneralsAttributeScript gss = objl.gameObject.GetComponentInChildren<GeneralsAttributeScript>();
            if (gss != null)
            {
                SendGeneralsOperation(gss.Id, gss.HasOwnership);
            }
        }
    }

    private void SendGeneralsOperation(int id, bool hasOwnership)
    {
        RequestWrapper req;
        RequestFactory.GetGeneralsOperation(out req, id, hasOwnership);
        com.think.io.QueueCache.instance.sendRequest(req);
    }
}
