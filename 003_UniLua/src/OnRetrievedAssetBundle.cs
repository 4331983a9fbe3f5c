/*
 * Callback taking a UnityEngine AssetBundle and returning nothing.
 */
using UnityEngine;

public delegate void OnRetrievedAssetBundle(AssetBundle bundle);
