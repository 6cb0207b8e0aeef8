/*
 * Moves a board-game piece across a hand-built tile grid after a dice roll. The Move coroutine
 * waits for the roll button to be pressed and disabled, then spends steps one tile at a time. On
 * each tile it turns unit_direction at corners and bends, picks a random exit at junctions, and
 * advances tileX/tileY and target through the map_pos grid of the MapByhand component on
 * mapManger. Every frame, Update re-reads the tile for tileX/tileY from MapByhand.map, slides the
 * transform toward target at speed, and snaps it onto the tile once it overshoots. The two share
 * steps, the tile coordinates, now_target, target, final_target and 停止移動, and Move only advances a
 * tile when now_target equals target.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs an Animator on the same GameObject, a MapByhand component on mapManger, a BtnOnclick
/// component on roll_btn and a Text in dir_text. All of these must be assigned before Start runs,
/// because Start, Update and Move use them directly.
/// </summary>
public class player_scrpit1 : MonoBehaviour {
    /// <summary>
    /// Move ignores this button while it is interactable. A roll is handled only once it is
    /// non-interactable and its BtnOnclick.is_click is true, and Move makes it interactable again
    /// after the last step.
    /// </summary>
    public Button roll_btn = null; //擲骰子按鍵
    /// <summary>
    /// Tiles still to walk for the current roll. Move decrements it once per pass before turning or
    /// advancing. Zero also switches Update into its at-rest handling: distance rounding,
    /// final_target bookkeeping and the stop flag.
    /// </summary>
    public int steps = 0; //骰骰子的值

    /// <summary>
    /// Cached in Start; Update writes the stop, direction, X_dis and Y_dis parameters to it every
    /// frame.
    /// </summary>
    private Animator ani;
    /// <summary>
    /// Tile the piece counts as standing on. Update sets it from the tile coordinates, and again
    /// when the transform lands exactly on target; Move only takes a step when it equals target.
    /// </summary>
    public GameObject now_target; //角色目前停留的位置
    /// <summary>
    /// Tile the piece walks toward. Move sets it from map_pos after changing tileX/tileY, and
    /// Update re-derives it from map and measures X_dis and Y_dis against it.
    /// </summary>
    public GameObject target; //當下角色的目標(骰骰子後)
    /// <summary>
    /// Holds a tile only while steps is zero. Update clears it to null during a roll and, at rest,
    /// copies it into now_target one frame later; Move sets it to now_target when a roll ends.
    /// </summary>
    public GameObject final_target;

    Vector3 now_pos;
    Vector3 next_pos;

    /// <summary>
    /// Signed horizontal gap from the piece to target, positive when target has the larger x. It is
    /// refreshed only while target is non-null, so otherwise it keeps the previous frame's value.
    /// </summary>
    public float X_dis; //兩點x方向的距離
    /// <summary>
    /// Vertical gap measured to a point 0.5 above target, because the piece rests 0.5 higher than
    /// its tile. For example, a tile at y = 2 and a piece at y = 2.5 give Y_dis = 0.
    /// </summary>
    public float Y_dis; //兩點y方向的距離
    //棋盤格陣列
    public int tileX = 0; //玩家X
    /// <summary>
    /// Together with tileX this is the grid cell used to index map_pos[tileX, tileY] and the
    /// hand-written map table. The table covers tileX 0..18 and tileY 0..11; a pair it does not
    /// list leaves now_target and target untouched by the lookup.
    /// </summary>
    public int tileY = 0; //玩家Y



    /// <summary>
    /// Must carry a MapByhand component. Its flat map list (indices 0..111 in the tables below)
    /// gives the tile for a listed coordinate pair, and its two-dimensional map_pos gives each new
    /// target in Move.
    /// </summary>
    public GameObject mapManger; //棋盤格manager

    
    /// <summary>
    /// Receives the direction number as text every frame in Update.
    /// </summary>
    public Text dir_text; //文字

    /// <summary>
    /// Walking direction, judged by what Move does with it: 1 adds one to tileX, 2 subtracts one
    /// from tileY, 3 subtracts one from tileX and 4 adds one to tileY. So 1 and 3 are opposites, as
    /// are 2 and 4, and no junction rule below ever picks the reverse of the current direction.
    /// </summary>
    public int unit_direction = 1; //代表角色的方向(1,2,3,4)

    /// <summary>
    /// Distance per second, multiplied by Time.deltaTime in Update. With speed 2 at 50 frames per
    /// second, the piece moves 0.04 per frame; at zero it does not move.
    /// </summary>
    public float speed = 0f; //角色的移動速度

    /// <summary>
    /// Feeds the Animator's stop parameter. Move sets it during and after a roll, but Update
    /// recomputes it from X_dis, Y_dis and steps just before passing it to the Animator, so the
    /// Animator always receives Update's value.
    /// </summary>
    public bool 停止移動 = false;

    
    // Use this for initialization
    void Start()
    {
        // Caches the Animator, starts the Move loop, then resolves the starting tile.
        // StartCoroutine runs Move only up to its first yield, and that part only reads the roll
        // button, so the lookup below finishes before Move touches now_target or target.
        ani = GetComponent<Animator>();

        StartCoroutine(Move());

        // Rows 0 and 11 contain every column 0..18, so their index is computed instead of listed.
        // Row 0 uses map[tileX] and row 11 uses map[93 + tileX]; for example, (5, 11) gives
        // map[98].
        for (int i = 0; i < 19; i++)
        {
            if (tileX == i && tileY == 0) //最下面
            {
                now_target = mapManger.GetComponent<MapByhand>().map[i];
                // Both fields start on the same tile, so Move's first now_target == target test
                // can pass.
                target = now_target;
            }
            if (tileX == i && tileY == 11) //最上面
            {
                now_target = mapManger.GetComponent<MapByhand>().map[93 + i];
                target = now_target;
            }
        }
        if (tileX == 0 && tileY == 1)
        {
            // Rows 1 to 10 hold only some columns, numbered in order after row 0. Row 1 takes
            // map[19..23] for columns 0, 4, 7, 14 and 18, so (7, 1) gives map[21]. A pair not
            // listed leaves now_target and target with their inspector values.
            now_target = mapManger.GetComponent<MapByhand>().map[19];
            target = now_target;
        }
        if (tileX == 4 && tileY == 1)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[20];
            target = now_target;
        }
        if (tileX == 7 && tileY == 1)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[21];
            target = now_target;
        }
        if (tileX == 14 && tileY == 1)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[22];
            target = now_target;
        }
        if (tileX == 18 && tileY == 1)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[23];
            target = now_target;
        }
        //---------------
        if (tileX == 0 && tileY == 2)
        {
            // Row 2 has the same five columns as row 1 and continues at map[24].
            now_target = mapManger.GetComponent<MapByhand>().map[24];
            target = now_target;
        }
        if (tileX == 4 && tileY == 2)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[25];
            target = now_target;
        }
        if (tileX == 7 && tileY == 2)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[26];
            target = now_target;
        }
        if (tileX == 14 && tileY == 2)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[27];
            target = now_target;
        }
        if (tileX == 18 && tileY == 2)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[28];
            target = now_target;
        }
        //---------------
        if (tileX == 0 && tileY == 3)
        {
            // Row 3 adds the run of columns 4 to 10, so it spans map[29..38]; for example, (8, 3)
            // is its sixth entry, map[34].
            now_target = mapManger.GetComponent<MapByhand>().map[29];
            target = now_target;
        }
        if (tileX == 4 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[30];
            target = now_target;
        }
        if (tileX == 5 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[31];
            target = now_target;
        }
        if (tileX == 6 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[32];
            target = now_target;
        }
        if (tileX == 7 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[33];
            target = now_target;
        }
        if (tileX == 8 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[34];
            target = now_target;
        }
        if (tileX == 9 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[35];
            target = now_target;
        }
        if (tileX == 10 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[36];
            target = now_target;
        }
        if (tileX == 14 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[37];
            target = now_target;
        }
        if (tileX == 18 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[38];
            target = now_target;
        }
        //---------------
        if (tileX == 0 && tileY == 4)
        {
            // Row 4 has thirteen cells (columns 0 to 4, 7, 10, 11 and 14 to 18) at map[39..51].
            now_target = mapManger.GetComponent<MapByhand>().map[39];
            target = now_target;
        }
        if (tileX == 1 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[40];
            target = now_target;
        }
        if (tileX == 2 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[41];
            target = now_target;
        }
        if (tileX == 3 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[42];
            target = now_target;
        }
        if (tileX == 4 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[43];
            target = now_target;
        }
        if (tileX == 7 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[44];
            target = now_target;
        }
        if (tileX == 10 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[45];
            target = now_target;
        }
        if (tileX == 11 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[46];
            target = now_target;
        }
        if (tileX == 14 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[47];
            target = now_target;
        }
        if (tileX == 15 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[48];
            target = now_target;
        }
        if (tileX == 16 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[49];
            target = now_target;
        }
        if (tileX == 17 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[50];
            target = now_target;
        }
        if (tileX == 18 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[51];
            target = now_target;
        }

        //---------------
        if (tileX == 0 && tileY == 5)
        {
            // Rows 5 and 6 have four cells each, in columns 0, 7, 11 and 18, at map[52..55] and
            // map[56..59].
            now_target = mapManger.GetComponent<MapByhand>().map[52];
            target = now_target;
        }
        if (tileX == 7 && tileY == 5)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[53];
            target = now_target;
        }
        if (tileX == 11 && tileY == 5)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[54];
            target = now_target;
        }
        if (tileX == 18 && tileY == 5)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[55];
            target = now_target;
        }
        //---------------
        if (tileX == 0 && tileY == 6)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[56];
            target = now_target;
        }
        if (tileX == 7 && tileY == 6)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[57];
            target = now_target;
        }
        if (tileX == 11 && tileY == 6)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[58];
            target = now_target;
        }
        if (tileX == 18 && tileY == 6)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[59];
            target = now_target;
        }
        //---------------
        if (tileX == 0 && tileY == 7)
        {
            // Row 7 has the same thirteen-cell shape as row 4 but with column 8 in place of column
            // 10, at map[60..72].
            now_target = mapManger.GetComponent<MapByhand>().map[60];
            target = now_target;
        }
        if (tileX == 1 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[61];
            target = now_target;
        }
        if (tileX == 2 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[62];
            target = now_target;
        }
        if (tileX == 3 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[63];
            target = now_target;
        }
        if (tileX == 4 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[64];
            target = now_target;
        }
        if (tileX == 7 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[65];
            target = now_target;
        }
        if (tileX == 8 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[66];
            target = now_target;
        }
        if (tileX == 11 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[67];
            target = now_target;
        }
        if (tileX == 14 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[68];
            target = now_target;
        }
        if (tileX == 15 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[69];
            target = now_target;
        }
        if (tileX == 16 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[70];
            target = now_target;
        }
        if (tileX == 17 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[71];
            target = now_target;
        }
        if (tileX == 18 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[72];
            target = now_target;
        }
        //---------------
        if (tileX == 0 && tileY == 8)
        {
            // Row 8 holds columns 0 and 4, the run 8 to 14, and column 18, at map[73..82].
            now_target = mapManger.GetComponent<MapByhand>().map[73];
            target = now_target;
        }
        if (tileX == 4 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[74];
            target = now_target;
        }
        if (tileX == 8 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[75];
            target = now_target;
        }
        if (tileX == 9 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[76];
            target = now_target;
        }
        if (tileX == 10 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[77];
            target = now_target;
        }
        if (tileX == 11 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[78];
            target = now_target;
        }
        if (tileX == 12 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[79];
            target = now_target;
        }
        if (tileX == 13 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[80];
            target = now_target;
        }
        if (tileX == 14 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[81];
            target = now_target;
        }
        if (tileX == 18 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[82];
            target = now_target;
        }
        //---------------
        if (tileX == 0 && tileY == 9)
        {
            // Rows 9 and 10 hold columns 0, 4, 11, 14 and 18, at map[83..87] and map[88..92]; row
            // 11 then starts at 93.
            now_target = mapManger.GetComponent<MapByhand>().map[83];
            target = now_target;
        }
        if (tileX == 4 && tileY == 9)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[84];
            target = now_target;
        }
        if (tileX == 11 && tileY == 9)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[85];
            target = now_target;
        }
        if (tileX == 14 && tileY == 9)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[86];
            target = now_target;
        }
        if (tileX == 18 && tileY == 9)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[87];
            target = now_target;
        }
        //---------------
        if (tileX == 0 && tileY == 10)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[88];
            target = now_target;
        }
        if (tileX == 4 && tileY == 10)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[89];
            target = now_target;
        }
        if (tileX == 11 && tileY == 10)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[90];
            target = now_target;
        }
        if (tileX == 14 && tileY == 10)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[91];
            target = now_target;
        }
        if (tileX == 18 && tileY == 10)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[92];
            target = now_target;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Repeats Start's coordinate-to-tile table every frame, so at this point both now_target
        // and target name the tile at (tileX, tileY) whenever that pair is listed. During a roll
        // nothing later in this method sets now_target to anything but target, which is what lets
        // Move's equality test pass after a frame has run.
        for (int i = 0; i < 19; i++)
        {
            if (tileX == i && tileY == 0)
            {
                now_target = mapManger.GetComponent<MapByhand>().map[i];
                target = now_target;
            }
            if (tileX == i && tileY == 11)
            {
                now_target = mapManger.GetComponent<MapByhand>().map[93 + i];
                target = now_target;
            }
        }
        if (tileX == 0 && tileY == 1)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[19];
            target = now_target;
        }
        if (tileX == 4 && tileY == 1)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[20];
            target = now_target;
        }
        if (tileX == 7 && tileY == 1)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[21];
            target = now_target;
        }
        if (tileX == 14 && tileY == 1)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[22];
            target = now_target;
        }
        if (tileX == 18 && tileY == 1)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[23];
            target = now_target;
        }
        //---------------
        if (tileX == 0 && tileY == 2)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[24];
            target = now_target;
        }
        if (tileX == 4 && tileY == 2)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[25];
            target = now_target;
        }
        if (tileX == 7 && tileY == 2)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[26];
            target = now_target;
        }
        if (tileX == 14 && tileY == 2)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[27];
            target = now_target;
        }
        if (tileX == 18 && tileY == 2)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[28];
            target = now_target;
        }
        //---------------
        if (tileX == 0 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[29];
            target = now_target;
        }
        if (tileX == 4 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[30];
            target = now_target;
        }
        if (tileX == 5 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[31];
            target = now_target;
        }
        if (tileX == 6 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[32];
            target = now_target;
        }
        if (tileX == 7 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[33];
            target = now_target;
        }
        if (tileX == 8 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[34];
            target = now_target;
        }
        if (tileX == 9 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[35];
            target = now_target;
        }
        if (tileX == 10 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[36];
            target = now_target;
        }
        if (tileX == 14 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[37];
            target = now_target;
        }
        if (tileX == 18 && tileY == 3)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[38];
            target = now_target;
        }
        //---------------
        if (tileX == 0 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[39];
            target = now_target;
        }
        if (tileX == 1 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[40];
            target = now_target;
        }
        if (tileX == 2 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[41];
            target = now_target;
        }
        if (tileX == 3 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[42];
            target = now_target;
        }
        if (tileX == 4 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[43];
            target = now_target;
        }
        if (tileX == 7 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[44];
            target = now_target;
        }
        if (tileX == 10 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[45];
            target = now_target;
        }
        if (tileX == 11 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[46];
            target = now_target;
        }
        if (tileX == 14 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[47];
            target = now_target;
        }
        if (tileX == 15 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[48];
            target = now_target;
        }
        if (tileX == 16 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[49];
            target = now_target;
        }
        if (tileX == 17 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[50];
            target = now_target;
        }
        if (tileX == 18 && tileY == 4)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[51];
            target = now_target;
        }

        //---------------
        if (tileX == 0 && tileY == 5)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[52];
            target = now_target;
        }
        if (tileX == 7 && tileY == 5)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[53];
            target = now_target;
        }
        if (tileX == 11 && tileY == 5)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[54];
            target = now_target;
        }
        if (tileX == 18 && tileY == 5)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[55];
            target = now_target;
        }
        //---------------
        if (tileX == 0 && tileY == 6)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[56];
            target = now_target;
        }
        if (tileX == 7 && tileY == 6)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[57];
            target = now_target;
        }
        if (tileX == 11 && tileY == 6)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[58];
            target = now_target;
        }
        if (tileX == 18 && tileY == 6)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[59];
            target = now_target;
        }
        //---------------
        if (tileX == 0 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[60];
            target = now_target;
        }
        if (tileX == 1 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[61];
            target = now_target;
        }
        if (tileX == 2 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[62];
            target = now_target;
        }
        if (tileX == 3 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[63];
            target = now_target;
        }
        if (tileX == 4 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[64];
            target = now_target;
        }
        if (tileX == 7 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[65];
            target = now_target;
        }
        if (tileX == 8 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[66];
            target = now_target;
        }
        if (tileX == 11 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[67];
            target = now_target;
        }
        if (tileX == 14 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[68];
            target = now_target;
        }
        if (tileX == 15 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[69];
            target = now_target;
        }
        if (tileX == 16 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[70];
            target = now_target;
        }
        if (tileX == 17 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[71];
            target = now_target;
        }
        if (tileX == 18 && tileY == 7)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[72];
            target = now_target;
        }
        //---------------
        if (tileX == 0 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[73];
            target = now_target;
        }
        if (tileX == 4 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[74];
            target = now_target;
        }
        if (tileX == 8 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[75];
            target = now_target;
        }
        if (tileX == 9 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[76];
            target = now_target;
        }
        if (tileX == 10 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[77];
            target = now_target;
        }
        if (tileX == 11 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[78];
            target = now_target;
        }
        if (tileX == 12 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[79];
            target = now_target;
        }
        if (tileX == 13 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[80];
            target = now_target;
        }
        if (tileX == 14 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[81];
            target = now_target;
        }
        if (tileX == 18 && tileY == 8)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[82];
            target = now_target;
        }
        //---------------
        if (tileX == 0 && tileY == 9)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[83];
            target = now_target;
        }
        if (tileX == 4 && tileY == 9)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[84];
            target = now_target;
        }
        if (tileX == 11 && tileY == 9)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[85];
            target = now_target;
        }
        if (tileX == 14 && tileY == 9)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[86];
            target = now_target;
        }
        if (tileX == 18 && tileY == 9)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[87];
            target = now_target;
        }
        //---------------
        if (tileX == 0 && tileY == 10)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[88];
            target = now_target;
        }
        if (tileX == 4 && tileY == 10)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[89];
            target = now_target;
        }
        if (tileX == 11 && tileY == 10)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[90];
            target = now_target;
        }
        if (tileX == 14 && tileY == 10)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[91];
            target = now_target;
        }
        if (tileX == 18 && tileY == 10)
        {
            now_target = mapManger.GetComponent<MapByhand>().map[92];
            target = now_target;
        }

        // At rest, now_target is overwritten with final_target as it stood before this frame, and
        // final_target then takes target, so now_target trails target by one frame. This replaces
        // the table result above. During a roll, final_target is cleared instead.
        if (steps == 0)
        {
            now_target = final_target;
            final_target = target;
        }
        else
        {
            final_target = null;
        }

        // Reads X_dis and Y_dis before they are recomputed below, so the stop flag reflects the
        // previous frame's distances. It turns true one frame after the piece settles with no
        // steps left.
        if (X_dis == 0 && Y_dis == 0 && steps == 0)
        {
            停止移動 = true;
        }
        else
        {
            停止移動 = false;
        }

        // Parameter names must match the Animator controller: stop (bool), direction (int), and
        // further down X_dis and Y_dis (float).
        ani.SetBool("stop", 停止移動);
        ani.SetInteger("direction", unit_direction);
        // Shows the current direction number on the label each frame.
        dir_text.text = "目前的方向是: " + unit_direction;

        // Distances are refreshed only when target is set.
        if (target != null)
        {
            X_dis = target.transform.position.x - transform.position.x;
            // The +0.5 matches the 0.5 height offset used when the piece is snapped onto a tile.
            Y_dis = target.transform.position.y - transform.position.y + 0.5f;

            // Only at rest are near misses rounded off: a gap inside (-0.01, 0.01) becomes exactly
            // 0. So X_dis = 0.004 counts as arrived, and the stop flag can turn true on the next
            // frame. During a roll the raw gaps are kept.
            if(steps == 0)
            {
                if (X_dis > -0.01f && X_dis < 0.01f)
                {
                    X_dis = 0;
                }
                if (Y_dis > -0.01f && Y_dis < 0.01f)
                {
                    Y_dis = 0;
                }
            }
        }

        // Moves right while the target lies to the right, checking both the gap's sign and the
        // actual x position.
        if (X_dis > 0 && transform.position.x < target.transform.position.x) //目標在玩家右方
        {
            // Frame-rate independent step; one frame at speed 2 and deltaTime 0.02 adds 0.04 to x.
            transform.position += new Vector3(speed, 0, 0) * Time.deltaTime;
            // The snap happens only once the piece has passed target's x and the vertical gap is
            // already zero. While a vertical gap remains, the piece is not snapped.
            if (transform.position.x > target.transform.position.x && Y_dis == 0)
            {
                // Rest position on a tile: 0.5 above it on y and 1.06 lower on z. For example, a
                // piece at x = 2.98 stepping 0.04 reaches 3.02, passes a target at x = 3, and is
                // placed exactly at (3, tile y + 0.5, tile z - 1.06).
                transform.position = target.transform.position + new Vector3(0, 0.5f, -1.06f);
            }
        }
        else
        {
            // When not moving right, reaching the exact rest position marks target as the tile
            // stood on. Unity's Vector3 == tolerates tiny float differences, so a snapped position
            // matches.
            if (transform.position == target.transform.position + new Vector3(0, 0.5f, -1.06f))
            {
                now_target = target;
            }
        }
            
        // Mirror of the rightward case for a target to the left, snapping once x drops below
        // target's x.
        if (X_dis < 0 && transform.position.x > target.transform.position.x) //目標在玩家左方
        {
            transform.position += new Vector3(-speed, 0, 0) * Time.deltaTime;
            if (transform.position.x < target.transform.position.x && Y_dis == 0)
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
            
        // Upward case. It compares position y - 0.5 with target y, the same rest height that Y_dis
        // uses, and its snap waits for X_dis to be zero.
        if (Y_dis > 0 && transform.position.y - 0.5 < target.transform.position.y) //目標在玩家上方
        {
            transform.position += new Vector3(0, speed, 0) * Time.deltaTime;
            if (transform.position.y - 0.5 > target.transform.position.y && X_dis == 0)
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
            
        // Downward mirror of the upward case, moving by -speed until position y - 0.5 is below
        // target y.
        if (Y_dis < 0 && transform.position.y - 0.5 > target.transform.position.y) //目標在玩家下方
        {
            transform.position += new Vector3(0, -speed, 0) * Time.deltaTime;
            if (transform.position.y - 0.5 < target.transform.position.y && X_dis == 0)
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

        // Written after the move, so the Animator receives the gaps measured before this frame's
        // motion.
        ani.SetFloat("X_dis", X_dis);
        ani.SetFloat("Y_dis", Y_dis);

    }

    /// <summary>
    /// Runs for the object's lifetime and checks the roll button once per frame. On a roll it waits
    /// 1.5 seconds, spends steps one tile at a time with a 0.6 second pause per tile advanced so
    /// Update can slide the piece, then re-enables the button and clears is_click so the same press
    /// is not handled twice.
    /// </summary>
    IEnumerator Move()
    {
        while (true)
        {
            // An interactable button means no roll is pending, so the loop just waits for the next
            // frame.
            if (roll_btn.interactable) { }
            else if (roll_btn.GetComponent<BtnOnclick>().is_click)
            {
                // steps is read only after this wait. A value of zero or less skips the walk, and
                // the button is re-enabled straight away.
                yield return new WaitForSeconds(1.5f);

                while (steps > 0)
                {
                    停止移動 = false;
                    // Counted before moving, so with steps = 3 the passes see 2, 1 and 0. The last
                    // tile is walked with steps already zero, which lets Update's at-rest rounding
                    // and final_target handling run during that final slide.
                    steps--;

                    // Corner turns on the outer ring replace the two directions that would leave
                    // the board with ones that follow the edge. For example, at (0, 0) direction 2
                    // (toward tileY -1) becomes 1 and direction 3 becomes 4. In every pair, the
                    // first rule's result is never the second rule's input, so the two checks
                    // cannot chain.
                    if (tileX == 0 && tileY == 0 && unit_direction == 2)
                    {
                        unit_direction = 1;
                    }
                    if (tileX == 0 && tileY == 0 && unit_direction == 3)
                    {
                        unit_direction = 4;
                    }
                    //--------------
                    if (tileX == 0 && tileY == 11 && unit_direction == 4)
                    {
                        unit_direction = 1;
                    }
                    if (tileX == 0 && tileY == 11 && unit_direction == 3)
                    {
                        unit_direction = 2;
                    }
                    //--------------
                    if (tileX == 18 && tileY == 11 && unit_direction == 1)
                    {
                        unit_direction = 2;
                    }
                    if (tileX == 18 && tileY == 11 && unit_direction == 4)
                    {
                        unit_direction = 3;
                    }
                    //--------------
                    if (tileX == 18 && tileY == 0 && unit_direction == 1)
                    {
                        unit_direction = 4;
                    }
                    if (tileX == 18 && tileY == 0 && unit_direction == 2)
                    {
                        unit_direction = 3;
                    }
                    //--------------
                    if (tileX == 4 && tileY == 4 && unit_direction == 1)
                    {
                        // Fixed bends inside the grid at (4, 4), (4, 7), (14, 4) and (14, 7).
                        // These cells are checked again with identical rules further down; since
                        // no rule's result is another rule's input, the repeat leaves the
                        // direction unchanged.
                        unit_direction = 2;
                    }
                    if (tileX == 4 && tileY == 4 && unit_direction == 4)
                    {
                        unit_direction = 3;
                    }
                    //--------------
                    if (tileX == 4 && tileY == 7 && unit_direction == 1)
                    {
                        unit_direction = 4;
                    }
                    if (tileX == 4 && tileY == 7 && unit_direction == 2)
                    {
                        unit_direction = 3;
                    }
                    //--------------
                    if (tileX == 14 && tileY == 4 && unit_direction == 4)
                    {
                        unit_direction = 1;
                    }
                    if (tileX == 14 && tileY == 4 && unit_direction == 3)
                    {
                        unit_direction = 2;
                    }
                    //--------------
                    if (tileX == 14 && tileY == 7 && unit_direction == 3)
                    {
                        unit_direction = 4;
                    }
                    if (tileX == 14 && tileY == 7 && unit_direction == 2)
                    {
                        unit_direction = 1;
                    }

                    //--------------
                    if ((tileX == 4 && tileY == 0) || (tileX == 7 && tileY == 0) || (tileX == 14 && tileY == 0))
                    {
                        // Junctions on row 0 at columns 4, 7 and 14. Random.Range with int
                        // arguments excludes the upper bound, so Range(1, 3) gives 1 or 2, an even
                        // choice between two exits. Direction 4 has no case and passes through
                        // unchanged.
                        switch (unit_direction)
                        {
                            case 1:
                                // ran is declared in this first section and reused by the later
                                // case sections, which share the switch's scope. Only this section
                                // logs the drawn value.
                                var ran = UnityEngine.Random.Range(1, 3);
                                Debug.Log("ran= " + ran);
                                if (ran == 1)
                                {
                                    unit_direction = 1;
                                }
                                else
                                {
                                    unit_direction = 4;
                                }
                                break;

                            case 2:
                                ran = UnityEngine.Random.Range(1, 3);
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
                                ran = UnityEngine.Random.Range(1, 3);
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
                    }
                    //--------------
                    if ((tileX == 4 && tileY == 3) || (tileX == 0 && tileY == 4) || (tileX == 0 && tileY == 7))
                    {
                        // Junctions at (4, 3), (0, 4) and (0, 7): directions 2, 3 and 4 each pick
                        // one of two exits, and direction 1 is left unchanged.
                        switch (unit_direction)
                        {
                            case 2:
                                var ran = UnityEngine.Random.Range(1, 3);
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
                                ran = UnityEngine.Random.Range(1, 3);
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
                                ran = UnityEngine.Random.Range(1, 3);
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
                    }
                    //--------------
                    if ((tileX == 7 && tileY == 3) || (tileX == 11 && tileY == 8))
                    {
                        // Four-way crossings at (7, 3) and (11, 8). Range(1, 4) returns 1, 2 or 3,
                        // each mapped to one of the three directions other than the reverse;
                        // heading 1 can continue as 1, 2 or 4 but never 3.
                        switch (unit_direction)
                        {
                            case 1:
                                var ran = UnityEngine.Random.Range(1, 4);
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
                                ran = UnityEngine.Random.Range(1, 4);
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
                                ran = UnityEngine.Random.Range(1, 4);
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
                                ran = UnityEngine.Random.Range(1, 4);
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
                    }
                    //--------------
                    if (tileX == 10 && tileY == 3)
                    {
                        // Single-exit bends at (10, 3), (4, 4), (10, 4), (11, 4), (14, 4), (4, 7),
                        // (7, 7), (8, 7), (8, 8) and (14, 7). Each rewrites two incoming
                        // directions and leaves the other two alone.
                        if (unit_direction == 1)
                        {
                            unit_direction = 4;
                        }
                        if (unit_direction == 2)
                        {
                            unit_direction = 3;
                        }
                    }
                    //--------------
                    if (tileX == 4 && tileY == 4)
                    {
                        // Same rule as the earlier (4, 4) check, so this second pass changes
                        // nothing.
                        if (unit_direction == 1)
                        {
                            unit_direction = 2;
                        }
                        if (unit_direction == 4)
                        {
                            unit_direction = 3;
                        }
                    }
                    //--------------
                    if (tileX == 10 && tileY == 4)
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
                    //--------------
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
                    //--------------
                    if (tileX == 14 && tileY == 4)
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
                    //--------------
                    if ((tileX == 18 && tileY == 4) || (tileX == 14 && tileY == 8) || (tileX == 18 && tileY == 7))
                    {
                        // Junctions at (18, 4), (14, 8) and (18, 7): directions 1, 2 and 4 choose
                        // between two exits, and direction 3 has no case and stays as it is.
                        switch (unit_direction)
                        {
                            case 1:
                                var ran = UnityEngine.Random.Range(1, 3);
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
                                ran = UnityEngine.Random.Range(1, 3);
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
                                ran = UnityEngine.Random.Range(1, 3);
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
                    }
                    //--------------
                    if (tileX == 4 && tileY == 7)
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
                    //--------------
                    if (tileX == 7 && tileY == 7)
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
                    //--------------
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
                    //--------------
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
                    //--------------
                    if (tileX == 14 && tileY == 7)
                    {
                        if (unit_direction == 2)
                        {
                            unit_direction = 1;
                        }
                        if (unit_direction == 3)
                        {
                            unit_direction = 4;
                        }
                    }
                    //--------------
                    if ((tileX == 4 && tileY == 11) || (tileX == 11 && tileY == 11) || (tileX == 14 && tileY == 11))
                    {
                        // Junctions on row 11 at columns 4, 11 and 14: directions 1, 3 and 4
                        // choose between two exits, and direction 2 passes through unchanged.
                        switch (unit_direction)
                        {
                            case 1:
                                var ran = UnityEngine.Random.Range(1, 3);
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
                                ran = UnityEngine.Random.Range(1, 3);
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
                                ran = UnityEngine.Random.Range(1, 3);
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
                    }
                    //--------------
                    if (now_target == target)
                    {
                        // Advances one cell when now_target equals target, a state set both by
                        // Update's per-frame lookup and by its snap on arrival. The new target
                        // comes from map_pos, and the 0.6 second wait inside each case gives
                        // Update time to walk the piece there before the next pass.
                        switch (unit_direction)
                        {
                            case 1:
                                // The turning rules above are what keep tileX within 0..18 and
                                // tileY within 0..11 for this index. For example, at (18, 0)
                                // direction 1 has already become 4, so tileX does not reach 19
                                // there.
                                tileX += 1;
                                target = mapManger.GetComponent<MapByhand>().map_pos[tileX, tileY];
                                yield return new WaitForSeconds(0.6f);
                                break;
                            case 2:
                                tileY -= 1;
                                target = mapManger.GetComponent<MapByhand>().map_pos[tileX, tileY];
                                yield return new WaitForSeconds(0.6f);
                                break;
                            case 3:
                                tileX -= 1;
                                target = mapManger.GetComponent<MapByhand>().map_pos[tileX, tileY];
                                yield return new WaitForSeconds(0.6f);
                                break;
                            case 4:
                                tileY += 1;
                                target = mapManger.GetComponent<MapByhand>().map_pos[tileX, tileY];
                                yield return new WaitForSeconds(0.6f);
                                break;
                        }
                    }
                }
                // Reached once steps is used up; Update recomputes this flag on its next frame
                // from the distances.
                停止移動 = true;
                // Re-enabling the button and clearing is_click together return the loop to its
                // idle branch until the next press.
                roll_btn.interactable = true;
                roll_btn.GetComponent<BtnOnclick>().is_click = false;
                // Records the tile stood on at the end of the roll; Update copies it into
                // now_target on the next at-rest frame.
                final_target = now_target;
            }
            // Every path through the loop body reaches this yield, so the outer while (true)
            // advances at most once per frame.
            yield return new WaitForEndOfFrame();
        }
    }
}
