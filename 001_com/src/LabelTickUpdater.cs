/*
 * Drives the LabelTick on the target label with single strings, string arrays, or numbers. Numbers
 * are expanded into at most max intermediate values, so the label counts up from its current
 * number to the new one. The target is looked up on this GameObject when unset, and animated
 * updates expect a LabelTick on the target. While isSkipOnce is set, the first Text or number
 * assignment is written directly, so initial values appear without a roll.
 */
using UnityEngine;

/// <summary>
/// 数字更新，带滚动效果
/// </summary>
public class LabelTickUpdater : MonoBehaviour
{
    public UILabel target;

	private string mText = null;

    /// <summary>
    /// Upper bound on how many strings one numeric change generates.
    /// </summary>
    public int max = 20;

	/// <summary>
	/// Cleared by the first Text or number assignment; the Texts setter ignores it.
	/// </summary>
	public bool isSkipOnce = true;

    public string Text
    {
        set
        {
            if (target == null)
            {
                target = gameObject.GetComponent<UILabel>();
            }

            if (target)
            {
                if (isSkipOnce)
                {
                    isSkipOnce = false;
                    target.text = value;
                }
                else
                {
                    LabelTick tickText = target.GetComponent<LabelTick>();

                    tickText.Texts = new string[] { value };
                }
            }
        }
    }

    public string[] Texts
    {
        set
        {
            if (target == null)
            {
                target = gameObject.GetComponent<UILabel>();
            }

			if (target)
			{
                LabelTick tickText = target.GetComponent<LabelTick>();
                tickText.Texts = value;
			}
        }
    }

	public int NumberTextByData
	{
		set
		{
			if (target == null)
			{
				target = gameObject.GetComponent<UILabel>();
			}

			if (!target)
			{
				return;
			}

			if (isSkipOnce)
			{
				isSkipOnce = false;
				target.text = System.Convert.ToString(value);
			}
			else
			{
				LabelTick tickText = target.GetComponent<LabelTick>();

				try
				{
					// An empty label has no start value to count from, so the number is shown
					// directly.
					if (string.IsNullOrEmpty(target.text))
					{
						target.text = System.Convert.ToString(value);
					}
					else
					{
						int curValue = int.Parse(target.text);
						int endValue = value;

						int total = endValue - curValue;
						// Only increases roll; an equal or smaller value is written directly.
						if (total > 0)
						{
							if (total > max)
							{
								total = max;
							}

							// From "10" to 110 the difference 100 is capped to 20 and step is 5,
							// giving "10", "15", … "100", then "110". From "10" to 15 the result
							// is "10", "11", "12", "13", "15".
							int step = (endValue - curValue) / total;
							
							string[] texts = new string[total];
							for (int i = 0; i < total - 1; i++)
							{
								int num = curValue + step * i;
								texts[i] = System.Convert.ToString(num);
							}
							texts[total - 1] = System.Convert.ToString(endValue);
							
							tickText.Texts = texts;
						}
						else
						{
							target.text = System.Convert.ToString(value);
						}
					}
				}
				catch (System.Exception ex)
				{
					// Label text that int.Parse rejects ends up here, and the value is shown
					// without animation.
					Logger.Exception(ex);
					target.text = System.Convert.ToString(value);
				}
				
			}
		}
	}

    public float NumberText
    {
        set
        {
            if (target == null)
            {
                target = gameObject.GetComponent<UILabel>();
            }

            if (target)
            {
                if (isSkipOnce)
                {
                    isSkipOnce = false;
                    target.text = System.Convert.ToString(value);
                }
                else
                {
                    LabelTick tickText = target.GetComponent<LabelTick>();

                    try
                    {
                        if (string.IsNullOrEmpty(target.text))
                        {
                            target.text = System.Convert.ToString(value);
                        }
                        else
                        {
                            float curValue = float.Parse(target.text);
                            float endValue = (float)value;

                            // The truncated difference is the step count. A rise below 1, such as
                            // 2.5 to 3.2, gives 0 and is written directly; 2.5 to 7.5 gives "2.5",
                            // "3.5", "4.5", "5.5", "7.5".
                            int total = (int)(endValue - curValue);
                            if (total > 0)
                            {
                                if (total > max)
                                {
                                    total = max;
                                }

                                float step = (endValue - curValue) / total;

                                string[] texts = new string[total];
                                for (int i = 0; i < total - 1; i++)
                                {
                                    float num = curValue + step * i;
                                    texts[i] = System.Convert.ToString(num);
                                }
                                texts[total - 1] = System.Convert.ToString(endValue);


                                tickText.Texts = texts;
                            }
                            else
                            {
                                target.text = System.Convert.ToString(value);
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Logger.Exception(ex);
                        target.text = System.Convert.ToString(value);
                    }
                }
            }
        }
    }
}
