/*
 * Moves a board piece one tile at a time across a grid of tile objects. Each frame, Update slides
 * the piece toward target at 3 units per second on each axis and snaps it onto a resting point
 * above the tile. On arrival it sets now_target to target. A roll read from the BtnOnclick on the
 * object named "Button" fills steps. While steps remain and the piece has arrived, the loop turns
 * unit_direction at corners and forks, moves tileX or tileY by one, and fetches the next target
 * from MapByhand.map_pos on mapManger.
 */
using UnityEngine;
using UnityEngine.UI;

public class tst : MonoBehaviour {
    /// <summary>
    /// Found in Start on the same object. Update passes it X_dis and Y_dis every frame, so an
    /// Animator must be present before the first Update.
    /// </summary>
    private Animator ani;
    public GameObject now_target;//當前目標，可當停止在格子上
    public GameObject target;      //變更目標依照tileX，tileY
    public Button roll_btn;
    private Vector3 now_pos;
    private Vector3 next_pos;
    /// <summary>
    /// Horizontal gap from the piece to target, recomputed each frame while target is set. Its sign
    /// picks the slide direction, and the value also drives the animator. For example, a target at
    /// x = 3 and a piece at x = 1 give 2.
    /// </summary>
    public float X_dis;
    /// <summary>
    /// Vertical gap, with 0.5 added because the piece rests 0.5 above its tile. At the resting
    /// point this gives target.y − (target.y + 0.5) + 0.5 = 0.
    /// </summary>
    public float Y_dis;
    /// <summary>
    /// Grid indices of the tile held in target. The step switch changes one of them by one per
    /// step, and the corner and fork checks match on these values.
    /// </summary>
    public int tileX;
    public int tileY;
    public int target_tileX;
    public int target_tileY;
    /// <summary>
    /// Moves left from the latest roll. The loop spends one each time the piece stands on target.
    /// </summary>
    public int steps;
    /// <summary>
    /// Holds the MapByhand whose map_pos grid, indexed [tileX, tileY], gives the tile object for a
    /// grid position.
    /// </summary>
    public GameObject mapManger;
    public Text dir_text;
    /// <summary>
    /// Heading used by the step switch: 1 adds one to tileX, 2 subtracts one from tileY, 3
    /// subtracts one from tileX, and 4 adds one to tileY. So 1 and 3 are opposites, as are 2 and 4.
    /// </summary>
    public int unit_direction = 1;
    // Use this for initialization
    void Start () {
        ani = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update () {
        // Refreshed every frame so the label follows turns made in the step loop below.
        dir_text.text = "目前的方向是: " + unit_direction;
        if (target != null)
        {
            X_dis = target.transform.position.x - transform.position.x;
            Y_dis = target.transform.position.y - transform.position.y + 0.5f;
        }
        //X方向
        if (X_dis > 0 && transform.position.x < target.transform.position.x)//往右
        {
            // Slides right by 3 × deltaTime, which is 0.06 units at 50 frames per second, until
            // its x passes the tile's x.
            transform.position = transform.position + new Vector3(3, 0, 0) * Time.deltaTime;
            if (transform.position.x > target.transform.position.x)
            {
                // An overshoot snaps to the resting point: the tile position moved 0.5 up in y and
                // −1.06 in z. Because the whole position is set, y is settled at the same moment.
                transform.position = target.transform.position + new Vector3(0, 0.5f, -1.06f);
            }
        }
        else
        {
            // When this axis is idle, arrival is tested with Unity's Vector3 ==, which allows a
            // tiny tolerance. A match sets now_target, and that is what lets the step loop run.
            // The same test follows each of the four axis checks, so arrival is noticed whichever
            // axis finishes last.
            if (transform.position == target.transform.position + new Vector3(0, 0.5f, -1.06f))
            {
                now_target = target;
            }
        }
        if (X_dis < 0 && transform.position.x > target.transform.position.x)
        {
            // Mirror of the rightward case, for a target to the left.
            transform.position = transform.position + new Vector3(-3, 0, 0) * Time.deltaTime;
            if (transform.position.x < target.transform.position.x)
            {
                transform.position = target.transform.position + new Vector3(0, 0.5f, -1.06f);
            }
        }
        else
        {
            if (transform.position == target.transform.position + new Vector3(0, 0.5f, -1.06f))
            {
                now_target = target;
            }
        }
        //Y方向
        if (Y_dis > 0 && transform.position.y - 0.5 < target.transform.position.y)
        {
            // The upward slide compares the piece's y minus 0.5 with the tile's y, matching the
            // 0.5 offset of the resting point.
            transform.position += new Vector3(0, 3, 0) * Time.deltaTime;
            if (transform.position.y - 0.5 > target.transform.position.y)
            {
                transform.position = target.transform.position + new Vector3(0, 0.5f, -1.06f);
            }
        }
        else
        {
            if (transform.position == target.transform.position + new Vector3(0, 0.5f, -1.06f))
            {
                now_target = target;
            }
        }
        if (Y_dis < 0 && transform.position.y - 0.5 > target.transform.position.y)
        {
            // Mirror of the upward case, for a target below.
            transform.position = transform.position + new Vector3(0, -3, 0) * Time.deltaTime;
            if (transform.position.y - 0.5 < target.transform.position.y)
            {
                transform.position = target.transform.position + new Vector3(0, 0.5f, -1.06f);
            }
        }
        else
        {
            if (transform.position == target.transform.position + new Vector3(0, 0.5f, -1.06f))
            {
                now_target = target;
            }
        }
        // Both gaps go to the animator each frame and reach 0 once the piece rests on its tile.
        ani.SetFloat("X_dis", X_dis);
        ani.SetFloat("Y_dis", Y_dis);
        // A click flagged on the Button object's BtnOnclick hands its rdm_num to steps. Clearing
        // is_click consumes the roll, so later frames do not load it again. A new roll replaces
        // any steps still left.
        if (GameObject.Find("Button").GetComponent<BtnOnclick>().is_click == true)
        {
            steps = GameObject.Find("Button").GetComponent<BtnOnclick>().rdm_num;
            GameObject.Find("Button").GetComponent<BtnOnclick>().is_click = false;
        }
        // One step is taken each time the piece has arrived: the advance changes target, and
        // now_target stays on the old tile until the piece gets there.
        while(steps > 0 && now_target == target)
        {
            //判斷是否改
            if(tileX == 0 && tileY == 0 && unit_direction == 2)
            {
                // At the board corners (0,0), (0,11), (18,11) and (18,0), the heading is turned to
                // follow the edge. For example, at (0,0) heading 2 becomes 1 and heading 3 becomes
                // 4. At each corner the two tests check different headings, and neither result
                // equals the other test's value, so at most one turn fires.
                unit_direction = 1;
            }
            if (tileX == 0 && tileY == 0 && unit_direction == 3)
            {
                unit_direction = 4;
            }
            if (tileX == 0 && tileY == 11 && unit_direction == 4)
            {
                unit_direction = 1;
            }
            if (tileX == 0 && tileY == 11 && unit_direction == 3)
            {
                unit_direction = 2;
            }
            if (tileX == 18 && tileY == 11 && unit_direction == 1)
            {
                unit_direction = 2;
            }
            if (tileX == 18 && tileY == 11 && unit_direction == 4)
            {
                unit_direction = 3;
            }
            if (tileX == 18 && tileY == 0 && unit_direction == 1)
            {
                unit_direction = 4;
            }
            if (tileX == 18 && tileY == 0 && unit_direction == 2)
            {
                unit_direction = 3;
            }
            // The inner corners (4,4), (4,7), (14,4) and (14,7) follow the same rule. They are
            // tested again further down, where a heading already turned here no longer matches
            // either test.
            if (tileX == 4 && tileY == 4 && unit_direction == 1)
            {
                unit_direction = 2;
            }
            if (tileX == 4 && tileY == 4 && unit_direction == 4)
            {
                unit_direction = 3;
            }
            if (tileX == 4 && tileY == 7 && unit_direction == 1)
            {
                unit_direction = 4;
            }
            if (tileX == 4 && tileY == 7 && unit_direction == 2)
            {
                unit_direction = 3;
            }
            if (tileX == 14 && tileY == 4 && unit_direction == 4)
            {
                unit_direction = 1;
            }
            if (tileX == 14 && tileY == 4 && unit_direction == 3)
            {
                unit_direction = 2;
            }
            if (tileX == 14 && tileY == 7 && unit_direction == 3)
            {
                unit_direction = 4;
            }
            if (tileX == 14 && tileY == 7 && unit_direction == 2)
            {
                unit_direction = 1;
            }
            //改岔路
            if (tileX == 4 && tileY == 0 || tileX == 7 && tileY == 0 || tileX == 14 && tileY == 0)
            {
                // A two-way fork on row 0 at tileX 4, 7 and 14. The for(;;) body ends in break, so
                // the switch runs once. Random.Range(1, 3) on ints returns 1 or 2, an even pick.
                // For example, heading 1 keeps going on 1 or turns to 4 on 2. Heading 4 has no
                // case and passes through unchanged. No choice is the reverse of the current
                // heading.
                for (; ; )
                {
                        switch (unit_direction)
                        {
                            case 1:
                                int ran = Random.Range(1, 3);
                                Debug.Log("ran= "+ ran);
                                if(ran == 1)
                                {
                                    unit_direction = 1;
                                }
                                else
                                {
                                    unit_direction = 4;
                                }
                                break;
                            case 2:
                                ran = Random.Range(1, 3);
                                if (ran == 1)
                                {
                                    unit_direction = 1;
                                }
                                else
                                {
                                    unit_direction = 3;
                                }
                                break;
                            case 3:
                                ran = Random.Range(1, 3);
                                if (ran == 1)
                                {
                                    unit_direction = 3;
                                }
                                else
                                {
                                    unit_direction = 4;
                                }
                                break;
                        }
                    break;
                }//break
            }
            if (tileX == 4 && tileY == 3 || tileX == 0 && tileY == 4 || tileX == 0 && tileY == 7)
            {
                // The same single-pass, two-way pick at (4,3), (0,4) and (0,7) applies to headings
                // 2, 3 and 4. Heading 1 is left as it is, and again no option reverses the
                // heading.
                for (; ; )
                {
                        switch (unit_direction)
                        {
                            case 2:
                                int ran = Random.Range(1, 3);
                                if (ran == 1)
                                {
                                    unit_direction = 1;
                                }
                                else
                                {
                                    unit_direction = 2;
                                }
                                break;
                            case 3:
                                ran = Random.Range(1, 3);
                                if (ran == 1)
                                {
                                    unit_direction = 2;
                                }
                                else
                                {
                                    unit_direction = 4;
                                }
                                break;
                            case 4:
                                ran = Random.Range(1, 3);
                                if (ran == 1)
                                {
                                    unit_direction = 1;
                                }
                                else
                                {
                                    unit_direction = 4;
                                }
                                break;
                        }
                    break;
                }//break
            }
            if(tileX == 7 && tileY == 3 || tileX == 11 && tileY == 8)
            {
                // Three-way junctions at (7,3) and (11,8). Random.Range(1, 4) returns 1, 2 or 3,
                // so each listed heading has an even chance, and exactly one if matches each
                // value. The heading left out is always the reverse of the current one. For
                // example, heading 2 can become 1, 2 or 3 but never 4.
                for (; ; )
                {
                        switch (unit_direction)
                        {
                            case 1:
                                int ran = Random.Range(1, 4);
                                if (ran == 1)
                                {
                                    unit_direction = 1;
                                }
                                if (ran == 2)
                                {
                                    unit_direction = 2;
                                }
                                if (ran == 3)
                                {
                                    unit_direction = 4;
                                }
                                break;
                            case 2:
                                ran = Random.Range(1, 4);
                                if (ran == 1)
                                {
                                    unit_direction = 1;
                                }
                                if (ran == 2)
                                {
                                    unit_direction = 2;
                                }
                                if (ran == 3)
                                {
                                    unit_direction = 3;
                                }
                            break;
                            case 3:
                                ran = Random.Range(1, 4);
                                if (ran == 1)
                                {
                                    unit_direction = 2;
                                }
                                if (ran == 2)
                                {
                                    unit_direction = 3;
                                }
                                if (ran == 3)
                                {
                                    unit_direction = 4;
                                }
                                break;
                            case 4:
                                ran = Random.Range(1, 4);
                                if (ran == 1)
                                {
                                    unit_direction = 1;
                                }
                                if (ran == 2)
                                {
                                    unit_direction = 3;
                                }
                                if (ran == 3)
                                {
                                    unit_direction = 4;
                                }
                                break;
                        }
                    break;
                }//break
            }
            if (tileX == 10 && tileY == 3)
            {
                // Fixed turns from here to (14,7) each map two headings onto new ones. For
                // example, at (10,3) heading 1 becomes 4 and heading 2 becomes 3. The second if
                // sees the first one's result, but no result equals the other test's value, so at
                // most one turn happens per tile.
                if (unit_direction == 1)
                {
                    unit_direction = 4;
                }
                if (unit_direction == 2)
                {
                    unit_direction = 3;
                }
            }
            if (tileX == 4 && tileY == 4)
            {
                // This repeats the corner rule applied earlier at (4,4). A heading already turned
                // there is 2 or 3 and matches neither test.
                if (unit_direction == 1)
                {
                    unit_direction = 2;
                }
                if (unit_direction == 4)
                {
                    unit_direction = 3;
                }
            }
            if (tileX == 10 && tileY == 4)
            {
                // At (10,4), headings 4 and 3 turn into 1 and 2. At (11,4) just below, headings 1
                // and 2 turn into 4 and 3.
                if (unit_direction == 4)
                {
                    unit_direction = 1;
                }
                if (unit_direction == 3)
                {
                    unit_direction = 2;
                }
            }
            if (tileX == 11 && tileY == 4)
            {
                if (unit_direction == 1)
                {
                    unit_direction = 4;
                }
                if (unit_direction == 2)
                {
                    unit_direction = 3;
                }
            }
            if (tileX == 14 && tileY == 4)
            {
                // This repeats the earlier corner rule at (14,4). A heading already turned there
                // is 1 or 2 and matches neither test.
                if (unit_direction == 4)
                {
                    unit_direction = 1;
                }
                if (unit_direction == 3)
                {
                    unit_direction = 2;
                }
            }
            if (tileX == 18 && tileY == 4 || tileX == 14 && tileY == 8 || tileX == 18 && tileY == 7)
            {
                // A single-pass, even two-way pick at (18,4), (14,8) and (18,7) applies to
                // headings 1, 2 and 4. Heading 3 has no case and passes through unchanged.
                for (; ; )
                {
                        switch (unit_direction)
                        {
                            case 1:
                                int ran = Random.Range(1, 3);
                                if (ran == 1)
                                {
                                    unit_direction = 2;
                                }
                                else
                                {
                                    unit_direction = 4;
                                }
                                break;
                            case 2:
                                ran = Random.Range(1, 3);
                                if (ran == 1)
                                {
                                    unit_direction = 2;
                                }
                                else
                                {
                                    unit_direction = 3;
                                }
                                break;
                            case 4:
                                ran = Random.Range(1, 3);
                                if (ran == 1)
                                {
                                    unit_direction = 3;
                                }
                                else
                                {
                                    unit_direction = 4;
                                }
                                break;
                        }
                    break;
                }//break
            }
            if (tileX == 4 && tileY == 7)
            {
                // This repeats the earlier corner rule at (4,7). A heading already turned there is
                // 3 or 4 and is left alone.
                if (unit_direction == 1)
                {
                    unit_direction = 4;
                }
                if (unit_direction == 2)
                {
                    unit_direction = 3;
                }
            }
            if (tileX == 7 && tileY == 7)
            {
                // At (7,7) and (8,8), headings 4 and 3 turn into 1 and 2. At (8,7), headings 1 and
                // 2 turn into 4 and 3.
                if (unit_direction == 4)
                {
                    unit_direction = 1;
                }
                if (unit_direction == 3)
                {
                    unit_direction = 2;
                }
            }
            if (tileX == 8 && tileY == 7)
            {
                if (unit_direction == 1)
                {
                    unit_direction = 4;
                }
                if (unit_direction == 2)
                {
                    unit_direction = 3;
                }
            }
            if (tileX == 8 && tileY == 8)
            {
                if (unit_direction == 4)
                {
                    unit_direction = 1;
                }
                if (unit_direction == 3)
                {
                    unit_direction = 2;
                }
            }
            if (tileX == 14 && tileY == 7)
            {
                // This repeats the earlier corner rule at (14,7). A heading already turned there
                // is 1 or 4 and is left alone.
                if (unit_direction == 2)
                {
                    unit_direction = 1;
                }
                if (unit_direction == 3)
                {
                    unit_direction = 4;
                }
            }
            if (tileX == 4 && tileY == 11 || tileX == 11 && tileY == 11 || tileX == 14 && tileY == 11)
            {
                // A single-pass, even two-way pick at (4,11), (11,11) and (14,11) applies to
                // headings 1, 3 and 4. Heading 2 has no case and passes through unchanged.
                for (; ; )
                {
                        switch (unit_direction)
                        {
                            case 1:
                                int ran = Random.Range(1, 3);
                                if (ran == 1)
                                {
                                    unit_direction = 2;
                                }
                                else
                                {
                                    unit_direction = 1;
                                }
                                break;
                            case 3:
                                ran = Random.Range(1, 3);
                                if (ran == 1)
                                {
                                    unit_direction = 2;
                                }
                                else
                                {
                                    unit_direction = 3;
                                }
                                break;
                            case 4:
                                ran = Random.Range(1, 3);
                                if (ran == 1)
                                {
                                    unit_direction = 3;
                                }
                                else
                                {
                                    unit_direction = 1;
                                }
                                break;
                        }
                    break;
                }//break
            }
            //走最終目標
            if (now_target == target)
            {
                // Applies the final heading as one grid step. For example, from (4,0) with heading
                // 1, tileX becomes 5 and target becomes map_pos[5, 0]. If unit_direction is
                // outside 1 to 4, no case runs and target stays equal to now_target. The loop then
                // spends all remaining steps in this frame without moving the piece.
                switch (unit_direction)
                {
                    case 1:
                        tileX = tileX + 1;
                        target = mapManger.GetComponent<MapByhand>().map_pos[tileX, tileY];
                        break;
                    case 2:
                        tileY = tileY - 1;
                        target = mapManger.GetComponent<MapByhand>().map_pos[tileX, tileY];
                        break;
                    case 3:
                        tileX = tileX - 1;
                        target = mapManger.GetComponent<MapByhand>().map_pos[tileX, tileY];
                        break;
                    case 4:
                        tileY = tileY + 1;
                        target = mapManger.GetComponent<MapByhand>().map_pos[tileX, tileY];
                        break;
                }

            }
            // Counts down the step just taken.
            steps -= 1;
        }

    }
}
