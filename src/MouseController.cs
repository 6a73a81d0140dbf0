using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Turns the player camera with the touch axes. CurrentCoord holds the angles in degrees: x is the
/// pitch and y the yaw, which My_Controller reads to face the turret.
/// </summary>
public class MouseController : MonoBehaviour {

    public Vector3 CurrentCoord;

	// Update is called once per frame
	void Update () {
        // "_sensitive" is saved by Game_Variables (default 1). Dragging right turns right, dragging
        // up looks up.
        float _sensitive = PlayerPrefs.GetFloat("_sensitive");
        CurrentCoord.y += CrossPlatformInputManager.GetAxis("Mouse X") * _sensitive;
        CurrentCoord.x -= CrossPlatformInputManager.GetAxis("Mouse Y") * _sensitive;

        transform.rotation = Quaternion.Euler(CurrentCoord.x, CurrentCoord.y, 0);
	}
}
