/*
 * Fills a tip widget from a TipMessage: the write-only Msg setter sets the label text and sprite,
 * places the sprite left of the label, and stretches the background to the measured width of the
 * whole widget. Widths are measured by adding a box collider sized to the widget bounds, reading
 * its size and destroying it at once, so no collider stays behind. When the label or sprite is not
 * assigned, it is looked up among the children. TipMessage equality compares only index and label.
 */
using UnityEngine;
public class TipScript : MonoBehaviour
{

    /// <summary>
    /// Gap in local units between the sprite and the label; half of it is also used when shifting
    /// the background.
    /// </summary>
    public static  readonly float SPRITE_LABEL_DISTANCE = 3.0f;
    public UILabel label;
    public UISprite sprite;
    public UISprite background;
    public TipMessage Message { get; set; }
    public int Index;
    public TipAnimationType AnimType;
    public GameObject EventReceiver;
    public string FunctionName;
    public TipMessage Msg
    {
        set
        {
            TipMessage msg = value;
            // An empty label leaves whatever text the label already shows.
            if (!string.IsNullOrEmpty(msg.label))
            {
                if (!label)
                {
                    label = GetComponentInChildren<UILabel>();
                }
                if (label)
                {

                    label.text = msg.label;
                }
            }
            if (!string.IsNullOrEmpty(msg.spriteName))
            {
                if (!sprite)
                {
                    sprite = GetComponentInChildren<UISprite>();
                }
                if (sprite)
                {
                    sprite.spriteName = msg.spriteName;
                    sprite.MakePixelPerfect();
                    Vector3 sprite_ls = sprite.transform.localScale;
                    // Caps the pixel-perfect sprite at 38 units tall, scaling x and y together: a
                    // sprite scaled 60 by 76 becomes 30 by 38. z is reset to 1 because the
                    // division scales it too.
                    if (sprite_ls.y > 38)
                    {
                        sprite_ls = sprite_ls * 38 / sprite_ls.y;
                        sprite_ls.z = 1;
                        sprite.transform.localScale = sprite_ls;
                    }
					
					//位置调整
                    if (label != null)
                    {
                        BoxCollider labelBC = NGUITools.AddWidgetCollider(label.gameObject);
                        float labelSizeX = labelBC.size.x * label.cachedTransform.localScale.x;
                        DestroyImmediate(labelBC);
                        Vector3 sp = sprite.transform.localPosition;
                        // With a label 100 units wide at scale 1, the sprite goes to x = -50 - 3 =
                        // -53, just left of a label centred on the origin.
                        sp.x = -labelSizeX / 2 - SPRITE_LABEL_DISTANCE;
                        sprite.transform.localPosition = sp;
                    }
                }
            }
            else if (sprite)
            {
                // With no sprite name, the sprite is hidden rather than left showing an older
                // image.
                Utils.SetActive(sprite.gameObject, false);
            }
            if (background != null)
            {
                // This collider covers the whole widget, label and sprite together, and the
                // background gets that width plus 16 units of padding.
                BoxCollider bc = NGUITools.AddWidgetCollider(gameObject);
                float widthX = bc.size.x;
                DestroyImmediate(bc);
                Vector3 sizeS = background.transform.localScale;
                sizeS.x = widthX + 16.0f;
                background.transform.localScale = sizeS;
                //位置调整
				if(sprite != null && Utils.IsActive(sprite.gameObject))
				{
					Vector3 bgPos = background.transform.localPosition;
					
					bgPos.x -= sprite.transform.localScale.x/2 - SPRITE_LABEL_DISTANCE/2;
					background.transform.localPosition = bgPos;
				}
            }
        }
    }
    private bool isFree = true;
    public bool IsFree { get { return isFree; } private set { isFree = value; } }
    // Use this for initialization
    void Start()
    {

    }

    public void ActiveTip()
    {

    }
    protected void PlayAnimation()
    {
       
    }
    private void EndAnimation()
    {
       
    }

    #region 嵌套
    public enum TipAnimationType : byte
    {
        NONE = 0,   // 啥动作没有
        Shine = 1,  // 闪光
        Upward = 2, // 往上
        Hold = 3,   // 不动
        Leftward=4,
        Default = 255, // a TipItemPosition slot that keeps the type its message carries
    }
    public class TipMessage
    {
        public string label;
        public string spriteName;
        public int index;
        /// <summary>
        /// Messages animate upward unless their type is set otherwise.
        /// </summary>
        public TipAnimationType animationType = TipAnimationType.Upward;

        /// <summary>
        /// Two messages are equal when index and label match; spriteName and animationType are not
        /// compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            TipMessage m = obj as TipMessage;
            if (m == null)
            {
                return false;
            }
            if (index == m.index && label == m.label)
            {
                return true;
            }
            return false;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
    #endregion
}
