using UnityEngine;

/// <summary>
/// Stage HUD: holds the stage number that the menu sets and the player's health bar, which each
/// helicopter volley lowers.
/// </summary>
public class UIController : MonoBehaviour {
	public static int checkLevel;
	public static float healthBarWidth;
}
