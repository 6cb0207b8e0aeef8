/*
 * Serializable pair of a name and an integer value.
 */
using UnityEngine;
[System.Serializable]
public class player_ability
{
    public string name;
    public int value;
}
