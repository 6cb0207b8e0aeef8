/*
 * Walks the player along a path of boxes listed in map whenever the roll button reports a click.
 * Update calls move on every frame while BtnOnclick.is_click is true. move reads the roll and
 * advances this_box and next_box through map, with a random fork at map[2] and joins at map[9] and
 * map[12], then nudges the player toward next_box. ani_start and ani_end form a handshake: move
 * sets both, animationFinisged ends the wait, and LateUpdate then re-centres this object under its
 * parent.
 */
using UnityEngine.UI;
using UnityEngine;

public class Movement : MonoBehaviour
{
    public Button roll_btn;
    public AnimationClip up_step;
    public AnimationClip down_step;
    public AnimationClip left_step;
    public AnimationClip right_step;
    public GameObject[] map;
    public GameObject this_box;
    public GameObject next_box;
    public int steps;
    private int turn;
    public bool ani_start;
    public bool ani_end = true;
    public GameObject player;
    public float speed;
    private Vector3 next_pos;
    // Start is called before the first frame update
    void Start()
    {
        up_step = gameObject.GetComponent<AnimationClip>();
        down_step = gameObject.GetComponent<AnimationClip>();
        left_step = gameObject.GetComponent<AnimationClip>();
        right_step = gameObject.GetComponent<AnimationClip>();
        roll_btn = GameObject.Find("roll_btn").GetComponent<Button>();
        this_box = map[0];
        next_box = map[1];
    }

    // Update is called once per frame
    void Update()
    {
      if ( roll_btn.GetComponent<BtnOnclick>().is_click) 
        {       
            move(); 
        }
    }
    private void move()
    {
        float PlayerSpeed = speed * Time.deltaTime;
        steps = roll_btn.GetComponent<BtnOnclick>().rdm_num;
        // The loop runs steps + 1 times. Trace from map[0] and map[1] with a roll of 2: the first
        // pass moves to map[1], the second to map[2], and the third takes the fork to map[3] or
        // map[10].
        for(int i = 0; i <= steps; i++)
        {
            if (this_box == map[2])
            {
                // With int bounds, Random.Range excludes the upper one, so turn is 0 or 1 with
                // equal chance.
                turn = Random.Range(0, 2);
                if (turn == 0)
                {
                    next_box = map[3];
                }
                else
                {
                    next_box = map[10];
                }
                this_box = next_box;
            }
            else if (this_box == map[9] || this_box == map[12])
            {
                next_box = map[13];
                this_box = next_box;
            }
            else
            {
                // The box after the one just reached follows it in map.
                this_box = next_box;
                // IndexOf finds the box's position in map, so this step relies on each box
                // appearing only once in the array.
                next_box = map[System.Array.IndexOf(map, this_box) + 1];
            }
            next_pos = new Vector3(next_box.transform.position.x, next_box.transform.position.y + 0.5f, next_box.transform.position.z);
            // The move starts from this object's own position, not the player's, and MoveTowards
            // limits it to PlayerSpeed.
            player.transform.position = Vector3.MoveTowards(transform.position, next_pos, PlayerSpeed);
                ani_start = true;
                ani_end = false;
        } 
    }
    public void animationFinisged()
    {
        ani_end = true;
    }

    void LateUpdate()
    {
        if (ani_end && ani_start)
        {
            ani_start = false;
            // Moves the parent to where the animation left this object, then zeroes the local
            // offset, so the world position is kept while the offset is folded into the parent.
            transform.parent.position = transform.position;
            transform.localPosition = Vector3.zero;
        }
    }
}
