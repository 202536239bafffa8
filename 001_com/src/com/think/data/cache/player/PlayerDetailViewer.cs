/*
 * Shows a player detail popup whose labels are filled once at start from the player manager. It
 * closes by playing its scale tween in reverse, then tells the owning info view to drop its
 * reference and destroys itself.
 */
namespace com.think.data.cache.player
{
    using UnityEngine;
    using prefab;

    public class PlayerDetailViewer : MonoBehaviour
    {
        public TweenScale tween;

        public UILabel labelGZ;

        public UILabel labelJW;

        public UILabel labelJY;

        public PlayerInfomationViewScript Mviewer { get; set; }

        void Start()
        {
            string guanzhi = System.Convert.ToString(
                PlayerManager.instance.GetProperty(Property.officer_name));

            // An empty officer name leaves the label's existing text unchanged.
            if (guanzhi.Length > 0)
            {
                this.labelGZ.text = guanzhi;
            }

            this.labelJW.text = System.Convert.ToString(
                PlayerManager.instance.GetProperty(Property.playerLevel));

            // Shows current and next-level experience together, for example 120 / 500.
            this.labelJY.text = System.Convert.ToString(
                PlayerManager.instance.GetProperty(Property.exp)) + " / " +
                PlayerManager.instance.GetProperty(Property.expNextLevel);
        }


        public void ColseView()
        {
            // Close runs only when the reverse tween finishes, so the popup stays visible while it
            // shrinks.
            this.tween.eventReceiver = gameObject;
            this.tween.callWhenFinished = "Close";

            this.tween.Play(false);
        }

        private void Close()
        {
            this.Mviewer.DelPlayerDetailScript();

            GameObject.Destroy(this.gameObject);
        }

    }

}
