/*
 * Serializable description of a tile kind: its prefab, whether it is walkable, and its movement
 * cost.
 */
using UnityEngine;
[System.Serializable]
public class TileType
{
    public string name;
    public GameObject tileVisualPrefab;
    public bool isWalkable = true;
    public float movementCost = 1;
}
