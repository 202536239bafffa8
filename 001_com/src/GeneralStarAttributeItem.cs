/*
 * Holds the three labels of one star-attribute row: name, value and bonus.
 */
using UnityEngine;

public class GeneralStarAttributeItem : MonoBehaviour {

	public UILabel labelAttributeName;
	public UILabel labelAttributeValue;
	public UILabel labelAttributeValueAdd;
}
