/*
 * Fills preset buttons from the functions registered for this activity's functionType. The i-th
 * function sets the i-th button's receiver, event key, sprite name (its icon number as text) and
 * notify id, so there must be at least as many buttons as functions.
 */
namespace com.think.data.cache.activity
{
    using System.Collections.Generic;
    using data.function;
    using messages;

    public class SpecialActivityInfoScript : ActivityInfoScript
    {
        protected override void _OnStart()
        {
            List<FunctionItem> list = FunctionManager.instance.getFunctions(functionType);

            int i = 0;
            foreach(FunctionItem item in list)
            {
                buttons[i].receiver = gameObject;
                buttons[i].keyEvent = item.Event;

                UISprite sprite = buttons[i].GetComponentInChildren<UISprite>();
                sprite.spriteName = System.Convert.ToString(item.Icon);

				FunctionNotify notify = buttons[i].GetComponent<FunctionNotify>();
				notify.FunctionId = item.Notify;

                i++;
            }
        }
    }
}
