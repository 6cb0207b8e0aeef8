using UnityEngine;

/// <summary>
/// X_dir is stored here but not read by this component.
/// </summary>
public class AniCon : MonoBehaviour {
    public int X_dir;

    // Update is called once per frame
    void Update () {
    
    }
}
