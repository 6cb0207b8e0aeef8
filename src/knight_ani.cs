using UnityEngine.UI;
using UnityEngine;

public class knight_ani : MonoBehaviour
{
    Animator knight_animation;

    // Use this for initialization
    void Start()
    {
        // Sets the "enable" bool once, at start, from whether the Button is interactable. Later
        // changes to interactable are not reflected.
        knight_animation = GetComponent<Animator>();
        knight_animation.SetBool("enable", GetComponent<Button>().interactable);

    }

    // Update is called once per frame
    void Update()
    {

    }
}
