/*
 * Joins a list of plunder messages into one scrolling label and switches that label between a
 * collapsed and an expanded layout. Each non-empty assignment to PlunderInfo sets the text and
 * saves the label position, panel position and clip range as the collapsed layout.
 * OnPlunderOneration flips the state. It only does so once text has been set. Expanding applies
 * fixed sizes and a collider. Collapsing restores the saved values.
 */
using System;
using System.Text;
using UnityEngine;
using System.Collections.Generic;

public class PlunderInfoScript : MonoBehaviour
{
    public UISprite spriteDetailBackground;
    public UISprite spriteDetailBackground2;
    public UILabel labelPlunderDetail;
    public UIPanel panelPlunderDetail;
    public GameObject objButtonDetail;
    public UIButtonEventScript buttonDetail;
    public TweenRotation spriteArrow;
    public UISprite spriteInfoBackground;
    private bool isOpenDetail = false;
    private Vector3 vLabelDetail;
    private bool IsHasInfo = false;
    private Vector3 v3Panel;
    private Vector4 v4Panel;

    public List<String> PlunderInfo
    {
        set
        {
            List<String> plunderInfo = value;
            if (plunderInfo != null && plunderInfo.Count > 0)
            {

                StringBuilder sb = new StringBuilder();
                string str = "\n";
                sb = new StringBuilder();
                foreach (string each in plunderInfo)
                {
                    // Each entry is followed by a blank line. For ["a","b"] the text is
                    // "a\n\nb\n\n", and the Substring on the next line trims the last two
                    // characters to give "a\n\nb".
                    sb.Append(each).Append(str).Append(str);
                }
                labelPlunderDetail.text = sb.ToString().Substring(0, sb.ToString().Length - 2);

                // These are read back when the view collapses. They are captured after the text is
                // set, on every non-empty assignment.
                vLabelDetail = labelPlunderDetail.transform.localPosition;
                v4Panel = panelPlunderDetail.clipRange;
                v3Panel = panelPlunderDetail.transform.localPosition;
                IsHasInfo = true;
            }
        }
    }

    private void OnPlunderOneration()
    {
        // A null or empty list never sets IsHasInfo, so the toggle does nothing until real text
        // has been assigned.
        if (IsHasInfo)
        {
            isOpenDetail = !isOpenDetail;
            Utils.SetActive(spriteInfoBackground.gameObject, isOpenDetail);
            Utils.SetActive(spriteDetailBackground.gameObject, isOpenDetail);
            Utils.SetActive(spriteDetailBackground2.gameObject, isOpenDetail);
            Utils.SetActive(objButtonDetail, isOpenDetail);
            Utils.SetActive(buttonDetail.gameObject, !isOpenDetail);
            Vector3 vb = objButtonDetail.transform.localPosition;
            Quaternion qb = objButtonDetail.transform.localRotation;
            panelPlunderDetail.transform.localPosition = v3Panel;
            if (isOpenDetail)
            {
                labelPlunderDetail.lineWidth = 1000;
                labelPlunderDetail.transform.localPosition = new Vector3(-564, 465, -0.5f);
                // The collider is sized from the label as it is now, so it is added after the new
                // lineWidth and position are applied.
                BoxCollider boxCollider = NGUITools.AddWidgetCollider(labelPlunderDetail.gameObject);
                panelPlunderDetail.clipRange = new Vector4(-45, 215, 1080, 510);
                boxCollider.enabled = true;
                vb.y = 540;
                qb.z = 270;
            }
            else
            {
                // Collapsing disables the collider instead of removing it. The next expand enables
                // it again.
                BoxCollider boxCollider = labelPlunderDetail.gameObject.GetComponent<BoxCollider>();
                if (boxCollider != null)
                {
                    boxCollider.enabled = false;
                }

                labelPlunderDetail.lineWidth = 540;
                labelPlunderDetail.transform.localPosition = vLabelDetail;
                panelPlunderDetail.clipRange = v4Panel;
                vb.y = 5;
                qb.z = 90;
            }
            // Resetting first restarts the arrow tween, which then plays forward when opening and
            // in reverse when closing.
            spriteArrow.Reset();
            objButtonDetail.transform.localPosition = vb;
            spriteArrow.Play(isOpenDetail);
        }
    }
}
