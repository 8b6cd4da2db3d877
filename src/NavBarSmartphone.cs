/*
 * Escape loads the Menu scene and plays a click sound unless VersionManager reports active.
 */
using UnityEngine;

public class NavBarSmartphone : MonoBehaviour {

    void Update () {
        if (Input.GetKeyDown(KeyCode.Escape) && !VersionManager.instance.IsActive ()) {
			LevelManager.instance.LoadScene("Menu");
			AudioManager.instance.PlaySound("ButtonClickSound");
		}
	}
}
