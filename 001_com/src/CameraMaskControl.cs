/*
 * Limits and restores which layer each UICamera sends input events to. SetFocus gives events only
 * to cameras on the same layer as the given object and clears the mask on every other camera;
 * ResetFocus sets each camera's mask back to its own layer. Both skip cameras on the layers listed
 * in ExpLayerNames. isInExpLayer turns those names into layer indices the first time it is called.
 */
using System;
using UnityEngine;

public class CameraMaskControl
{
    static private string[] ExpLayerNames = { "Notice" };
    static private int[] expLayers;

    static void getExpLayers()
    {
        expLayers = new int[ExpLayerNames.Length];
        for (int i = 0, n = ExpLayerNames.Length; i < n; i++)
        {
            // NameToLayer returns -1 for an unknown name, and no real layer has that value.
            expLayers[i] = LayerMask.NameToLayer(ExpLayerNames[i]);
        }
    }

    public static bool isInExpLayer(int layer)
    {
        if (expLayers == null)
        {
            // Layer indices are looked up once and then cached for the rest of the run.
            getExpLayers();
        }

        for (int i = 0, n = expLayers.Length; i < n; i++)
        {
            if (layer == expLayers[i])
            {
                return true;
            }
        }
        return false;
    }

    public static void SetFocus(GameObject o)
    {
        Camera[] cameras = Camera.allCameras;
        foreach (Camera camera in cameras)
        {

            UICamera ui = camera.GetComponentInChildren<UICamera>();
            if (ui != null && !isInExpLayer(ui.gameObject.layer))
            {
                if (o == null)
                {
                    // A null object silences every camera that is not on an exempt layer.
                    ui.eventReceiverMask = 0;
                }
                else
                {
                    if (ui.gameObject.layer != o.layer)
                    {
                        ui.eventReceiverMask = 0;
                    }
                    else
                    {
                        // 2 to the power of the layer gives that layer's single-bit mask. For
                        // example, layer 5 gives 32.
                        ui.eventReceiverMask.value = (int)Math.Pow(2, o.gameObject.layer);
                    }
                }
            }
        }
    }

    public static void ResetFocus()
    {
        Camera[] cameras = Camera.allCameras;
        foreach (Camera camera in cameras)
        {
            UICamera ui = camera.GetComponentInChildren<UICamera>();
            if (ui != null && !isInExpLayer(ui.gameObject.layer))
            {
                ui.eventReceiverMask.value = (int)Math.Pow(2, camera.gameObject.layer);
            }
        }
    }
}
