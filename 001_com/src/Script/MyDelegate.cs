/*
 * Declares a delegate type for callbacks that take one string.
 */
using UnityEngine;
using Script;

namespace Script
{
	public delegate void MyDelegate(string input);
}
