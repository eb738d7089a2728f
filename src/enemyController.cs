using UnityEngine;

/// <summary>
/// Stage enemies: holds the stage number that the menu sets before the stage scene loads.
/// </summary>
public class enemyController : MonoBehaviour {
	public static int level_check;
}
