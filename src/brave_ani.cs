using UnityEngine;
using UnityEngine.UI;
public class brave_ani : MonoBehaviour {
    /// <summary>
    /// Never assigned in the shown code.
    /// </summary>
    Button maou;
    public bool knight;
    public bool loli;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Left empty; calling it has no effect.
    /// </summary>
    public void maou_choose()
    {

    }
}
