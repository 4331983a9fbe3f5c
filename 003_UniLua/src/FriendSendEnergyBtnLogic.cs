using UnityEngine;
using Cmd;

/// <summary>
/// Has no behaviour of its own; the Start and Update bodies are empty.
/// </summary>
public class FriendSendEnergyBtnLogic:MonoBehaviour
{
    // Use this for initialization
    void Start()
    {        
    }

    // Update is called once per frame
    void Update()
    {
        
    }  
}
