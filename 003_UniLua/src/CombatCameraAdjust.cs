/*
 * Centers this object on a view 640 units high whose width follows the screen's aspect ratio, also
 * in edit mode.
 */
using UnityEngine;


[ExecuteInEditMode]
public class CombatCameraAdjust : MonoBehaviour 
{
	void Awake ()
	{
		Vector2 resolution = UIMG.GetResolution();
		Vector3 location = transform.localPosition;
		float ratio = resolution.x / resolution.y;
		location.x = (640 * ratio) / 2;
		location.y = 320;
		transform.localPosition = location;
	}
}
