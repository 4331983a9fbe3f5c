using UnityEngine;

public class UIScaleAdjust : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		UIRoot uiroot =  this.GetComponent<UIRoot>();
		// Needs a UIRoot on this object, and forces Constrained scaling when play starts.
		uiroot.scalingStyle = UIRoot.Scaling.Constrained;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
