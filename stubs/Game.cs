// Stand-ins for Lethal Company's own types. As when Unity loads an asset, its prefab references are never null:
// each starts as a blank GameObject (placeholder art).
using System;
using UnityEngine;

public class Item : ScriptableObject
{
    public GameObject spawnPrefab = new GameObject();
}

public class TerminalNode : ScriptableObject
{
    public string displayText;
    public bool clearPreviousText;
}

[Serializable]
public class UnlockableItem
{
    public GameObject prefabObject = new GameObject();
}
