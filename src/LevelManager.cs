/*
 * Holds the static current level and a PlayerPrefs field.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public static LEVEL current_level;
	public static PlayerPrefs player_data;
}
