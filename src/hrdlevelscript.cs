/*
 * Holds the difficulty flag that Program.Load sets from its argument.
 */
using UnityEngine;

public class hrdlevelscript : MonoBehaviour {
	public bool easy;
}
