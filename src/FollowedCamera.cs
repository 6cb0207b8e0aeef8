using UnityEngine;

public class FollowedCamera : MonoBehaviour {

    public GameObject player;    //Public variable to store a reference to the player game object

    private Vector3 offset;         //Private variable to store the offset distance between the player and camera

    public GameObject GM;
    // Use this for initialization
    void Start () {
        // The offset is fixed at start from the initial player, then kept for whichever player is
        // followed.
        offset = transform.position - player.transform.position;    //Calculate the camera's offset from the player
    }

    // Update is called once per frame
    void Update () {
        // Keeps the last followed player when no one is active, so player must be assigned in the
        // inspector.
        if (GM.GetComponent<Game_Manager>().now_play != null)
        {
            player = GM.GetComponent<Game_Manager>().now_play;
        }
        transform.position = player.transform.position + offset;    //Update the camera's position to move as the player does
    }
}
