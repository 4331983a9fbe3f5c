/*
 * A contact row that, when clicked, passes its stored uid and name to its callback, plays the
 * button sound and destroys the object two levels above it. Start adds CheckPrivateMsgTag from the
 * ChatAreaUILogic on the object named ChatArea to that callback.
 */
using UnityEngine;

public class ContactItemUILogic : MonoBehaviour
{

    private int _friendUID;

    private string _friendName;

    private UILabel _friendNameLable;

    public delegate void OnItemClicked(int friendUID, string friendName);
    public OnItemClicked OnItemClickedCallback;

    void Start()
    {
        OnItemClickedCallback += GameObject.Find("ChatArea").GetComponent<ChatAreaUILogic>().CheckPrivateMsgTag;
    }

    void OnClick()
    {
        if (OnItemClickedCallback != null)
        {
            OnItemClickedCallback(_friendUID, _friendName);
        }
        SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav", false);
        Destroy(transform.parent.parent.gameObject);
    }

    public void SetData(int friendUID, string friendName, TalkLocalType talkLocalType)
    {
        // SetData must run before a click, since OnClick reports the uid and name stored here.
        _friendUID = friendUID;
        _friendName = friendName;
        _friendNameLable = transform.FindChild("Label").GetComponent<UILabel>();
        _friendNameLable.text = _friendName;
    }

}
