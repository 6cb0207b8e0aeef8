using UnityEngine;

/// <summary>
/// The script of the music object "bgm". It outlives scene loads until the game scene destroys it,
/// and carries 解鎖角色, set by the menu when a serial code matches.
/// </summary>
public class bgm_script : MonoBehaviour
{
    public int 解鎖角色;

    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }
}
