/*
 * Moves a player object across a five-by-five ring of boxes, one column at a time, after a dice
 * roll. Start finds the roll button by name, places boxes into map by column and row, and marks
 * the filled cells in movable. Each frame, Update takes any new roll from the button's BtnOnclick
 * component and spends one step by moving pos_x left. It then glides the player toward the box at
 * the current cell.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class MapEditor : MonoBehaviour
{
    public GameObject Player;
    public GameObject current_box;
    public GameObject next_box;
    public GameObject last_box;
    public GameObject[] boxes;
    public int steps;
    public Button roll_btn;
    public float speed;
    public float move_speed;
    /// <summary>
    /// Indexed [x, y]; cells at x = 1 and x = 3 on rows 1 to 3 are never filled and stay null.
    /// </summary>
    public GameObject[,] map = new GameObject[5, 5];
    public int[,] movable = new int[5, 5];
    /// <summary>
    /// The walk starts at cell [4, 4], which holds boxes[0].
    /// </summary>
    public int pos_x = 4;
    public int pos_y = 4;
    public Vector3 next_pos_config;
    // Start is called before the first frame update
    void Start()
    {
        roll_btn = GameObject.Find("roll_btn").GetComponent<Button>();
        map[0, 0] = boxes[8];
        map[1, 0] = boxes[9];
        map[2, 0] = boxes[13];
        map[3, 0] = boxes[14];
        map[4, 0] = boxes[15];

        map[0, 1] = boxes[7];
        map[2, 1] = boxes[12];
        map[4, 1] = boxes[16];

        map[0, 2] = boxes[6];
        map[2, 2] = boxes[11];
        map[4, 2] = boxes[17];

        map[0, 3] = boxes[5];
        map[2, 3] = boxes[10];
        map[4, 3] = boxes[18];

        map[0, 4] = boxes[4];
        map[1, 4] = boxes[3];
        map[2, 4] = boxes[2];
        map[3, 4] = boxes[1];
        map[4, 4] = boxes[0];
        current_box = map[0, 0];
        for (int i = 0; i <= 4; i++)
        {
            for(int j =0 ; j <= 4; j++)
            {
                if( map[i,j] != null)
                {
                    movable[i, j] = 1;
                }
                else
                {
                    movable[i, j] = 0;
                }
            }
        }

    }
    private void Update()
    {
        move_speed = speed * Time.deltaTime;
        // The flag is cleared right after it is read, so each click sets steps only once.
        if (roll_btn.GetComponent<BtnOnclick>().is_click)
        {
            steps = roll_btn.GetComponent<BtnOnclick>().rdm_num;
            roll_btn.GetComponent<BtnOnclick>().is_click = false;
        }
        //動態化矩陣資料
        // One box to the left for each step of the roll, until the steps run out.
        if (steps > 0)
        {
            steps--;
            pos_x--;
        }
        // Trace: from pos_x 4, a roll of 6 gives 3, 2, 1, 0 over four frames; the last two steps
        // are still spent, but the clamp keeps pos_x at 0, on boxes[4].
        if(pos_x <= 0 )
        {
            pos_x = 0;
        }
        next_box = map[pos_x, pos_y];
        // The target sits half a unit above the box's centre, so the player ends up on top of it.
        next_pos_config = new Vector3(next_box.transform.position.x, next_box.transform.position.y + 0.5f, next_box.transform.position.z);
        // MoveTowards caps each frame's travel at move_speed, so the player reaches the target
        // over several frames without overshooting.
        Player.transform.position = Vector3.MoveTowards(Player.transform.position, next_pos_config, move_speed);
    }
    void move()
    {
        
    }
    IEnumerator wait(float time)
    {
        yield return new WaitForSeconds(time);
    }
}
