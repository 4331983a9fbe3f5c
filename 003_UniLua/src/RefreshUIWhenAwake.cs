using UnityEngine;

/// <summary>
/// Holds no behaviour; attaching it changes nothing at runtime.
/// </summary>
public class RefreshUIWhenAwake : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
        
	}
	
	
}
