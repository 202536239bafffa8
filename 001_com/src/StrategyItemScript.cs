/*
 * Declares an empty component with no fields or behaviour of its own.
 */
using UnityEngine;
using com.think.messages;

public class StrategyItemScript : MonoBehaviour
{
	
}
