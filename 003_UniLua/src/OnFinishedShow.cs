/*
 * Callback taking a single UnityEngine GameObject and returning nothing.
 */
using UnityEngine;

public delegate void OnFinishedShow(GameObject go);
