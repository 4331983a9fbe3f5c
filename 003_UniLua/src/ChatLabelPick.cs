using UnityEngine;

public class ChatLabelPick : MonoBehaviour
{
    public UILabel PickLabel;

    public Camera UiCamera;

	// Use this for initialization
	void Start ()
    {
        // Looks up the camera by the object name "Camera"; if none is found the inspector value is
        // kept.
        GameObject guiCamera = GameObject.Find("Camera");
        if(guiCamera != null)
        {
            UiCamera = guiCamera.GetComponent<Camera>();
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    private void OnClickWithPos(Vector2 clickPos)
    {
        Debug.Log(clickPos.x + " " + clickPos.y);
    }
}
