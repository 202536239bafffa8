/*
 * Builds a row of full-height stripes, or a column of full-width ones, that grow from zero
 * thickness to cover the screen when played through TItems.
 */
using UnityEngine;

public class TLines : TItems
{
    public bool Vertical = true;

    protected override void Init()
    {
         RemoveChildren(transform);

        // Vertical uses xSize stripes across Screen.x; horizontal uses ySize stripes across
        // Screen.y.
        int n = Vertical ? xSize : ySize;
        items = new Item[n];
        for (int i = 0; i < n; i++)
        {
            GameObject obj = Utils.getInst(gameObject, prefab);

            items[i] = new Item();
            items[i].sprite = obj.GetComponent<UISprite>();
            items[i].scale = obj.GetComponent<TweenScale>();
        }

        float space = (Vertical ? Screen.x : Screen.y) / n;
        for (int i = 0; i < n; i++)
        {
            Vector3 pos = items[i].sprite.transform.localPosition;

            if (Vertical)
            {
                // Centers each stripe in its cell. Screen.x 1280 with 5 stripes gives space 256,
                // so stripe 0 sits at -512 and stripe 4 at 512.
                pos.x = space * i - Screen.x / 2 + space / 2;
                pos.y = 0;
            }
            else
            {
                pos.x = 0;
                pos.y = space * i - Screen.y / 2 + space / 2;
            }

            items[i].sprite.transform.localPosition = pos;

            Vector3 size = items[i].sprite.transform.localScale;
            if (Vertical)
            {
                size.y = Screen.y;
                size.x = 0;
                size.z = 1;
            }
            else
            {
                size.x = Screen.x;
                size.y = 0;
                size.z = 1;
            }
            items[i].sprite.transform.localScale = size;

            items[i].scale.duration = speed;
            // The tween runs from zero thickness to one cell, so together the stripes close the
            // screen.
            items[i].scale.from = size;

            if (Vertical)
            {
                items[i].scale.to = new Vector3(space, size.y, size.z);
            }
            else
            {
                items[i].scale.to = new Vector3(size.x, space, size.z);
            }
        }
    }
}
