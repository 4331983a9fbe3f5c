/*
 * Forwards input-changed events to a delegate and checks whether a string holds only decimal
 * digits.
 */
using System;
using UnityEngine;
using System.Text.RegularExpressions;

public class UIInputChanged : MonoBehaviour
{

    public CallInputChanged m_CallInputChanged;
    public delegate void CallInputChanged(object _Obj);
    public void OnInputChanged(object _Obj)
    {
        if (m_CallInputChanged != null)
        {
            m_CallInputChanged(_Obj);
        }
    }

    public bool isNumberic(string message, out System.Int32 result)
    {
        System.Text.RegularExpressions.Regex rex =
        new System.Text.RegularExpressions.Regex(@"^[0-9]+$");
        // result stays -1 on a failed match. An empty string, a sign or a space fails, and digit
        // strings beyond int range make int.Parse throw.
        result = -1;
        if (rex.IsMatch(message))
        {
            result = int.Parse(message);
            return true;
        }
        else
            return false;
    }
}
