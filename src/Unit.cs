/*
 * Each MoveNextTile call consumes one node of currentPath. It makes the next node's grid
 * coordinates the new tileX and tileY and turns them into the world position next_pos. It then
 * drops the node just left and updates unit_direction from fixed per-tile rules for the tile just
 * entered. Update copies next_pos onto the transform, so the jump shows on the next frame. While
 * currentPath is non-null it must hold at least two nodes; the method nulls it once only the
 * current tile remains, and later calls return at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves a piece one tile at a time along currentPath and keeps unit_direction (values 1 to 4) in
/// step with the board layout, turning at corners and choosing at random at crossings.
/// </summary>
public class Unit : MonoBehaviour
{
    /// <summary>
    /// Grid coordinates of the tile entered by the last MoveNextTile call. They come from path
    /// nodes rather than from the transform, and every turn rule compares against them.
    /// </summary>
    public int tileX;
    public int tileY;
    /// <summary>
    /// Every rule in MoveNextTile writes only values 1 to 4; a value outside that range matches no
    /// rule and passes through unchanged.
    /// </summary>
    public int unit_direction = 1;
    public TileMap map;
    public AnimationClip ani;
    /// <summary>
    /// Read as element 0 being the tile the piece stands on and element 1 being the next tile; each
    /// step removes element 0.
    /// </summary>
    public List<Node> currentPath;
    public bool move;
    public bool ani_play;
    float smooth_time;
    Vector3 now_pos;
    /// <summary>
    /// Target world position written by MoveNextTile and applied by Update; it starts at the placed
    /// position so the piece does not jump before the first step.
    /// </summary>
    Vector3 next_pos;
     
    // Use this for initialization
    void Start()
    {
        next_pos = transform.position;

    }
   
    // Update is called once per frame
    void Update()
    {
        // Snaps the piece to next_pos every frame, so the move happens in one jump with no easing;
        // next_pos starts where the piece was placed, until the first MoveNextTile call.
        transform.position = next_pos;      
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(2);
    }

    public void MoveNextTile()//角色移動
    {
       
        
        // A null path means no step is pending, and the method itself sets null at the end of a
        // path, so repeated calls after arrival do nothing.
        if (currentPath == null)
            return;
        
        
        now_pos = gameObject.transform.position;
        // Tile x and y are scaled by separate factors and z is 0 from the two-argument
        // constructor; node (4,3) gives (8.98, 6.72, 0).
        next_pos = new Vector3(currentPath[1].x*2.245f,currentPath[1].y*2.24f);
        Debug.Log(now_pos + "   "+ next_pos);
        ani_play = true;
       
        // The tile is updated before any direction rule runs, so all the rules below react to the
        // tile just entered, not the one left.
        tileX = currentPath[1].x;//角色移動算法
        tileY = currentPath[1].y;
        currentPath.RemoveAt(0);

        // Fixed turns at the outer corners (0,0), (0,11), (18,11), (18,0), then at (4,4), (4,7),
        // (14,4), (14,7). Each tile has two rules, and the first one's output is never the second
        // one's input, so at most one fires. A direction with no rule at that tile stays as it is.
        if (tileX == 0 && tileY == 0 && unit_direction == 2)
        {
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
        if (tileX == 4 && tileY == 4 && unit_direction == 1)
        {
            unit_direction = 2;
        }
        if ( tileX == 4 && tileY == 4 && unit_direction == 4 )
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
        if (tileX == 14 && tileY == 4 && unit_direction == 4 )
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
        // Because && binds tighter than ||, this matches exactly the tiles (4,0), (7,0) and
        // (14,0). Direction 1 becomes 1 or 4, 2 becomes 1 or 3, 3 becomes 3 or 4, and 4 has no
        // case and is kept.
        if (tileX == 4 && tileY == 0||(tileX == 7 && tileY == 0 || (tileX == 14 && tileY == 0)))
        {
            switch (unit_direction)
            {
                case 1:
                    // Unity's integer Random.Range excludes its upper bound, so (1, 3) returns 1
                    // or 2, each half the time.
                    int n = Random.Range(1, 3);
                    Debug.Log("ran= "+n);
                    if (n == 1)
                    {
                        unit_direction = 1;
                    }
                    else
                    {
                        unit_direction = 4;
                    }
                    break;
                case 2:
                    n = Random.Range(1, 3);
                    if (n == 1)
                    {
                        unit_direction = 1;
                    }
                    else
                    {
                        unit_direction = 3;
                    }
                    break;
                case 3:
                    n = Random.Range(1, 3);
                    if (n == 1)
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
        // At (4,3), (0,4) and (0,7), direction 2 becomes 1 or 2, 3 becomes 2 or 4, 4 becomes 1 or
        // 4, and 1 is kept.
        if ((tileX == 4 && tileY == 3) || (tileX == 0 && tileY == 4 || (tileX == 0 && tileY == 7)))
        {
            switch (unit_direction)
            {
                case 2:
                    int p = Random.Range(1, 3);
                    if (p == 1)
                    {
                        unit_direction = 1;
                    }
                    else
                    {
                        unit_direction = 2;
                    }
                    break;
                case 3:
                    p = Random.Range(1, 3);
                    if (p == 1)
                    {
                        unit_direction = 2;
                    }
                    else
                    {
                        unit_direction = 4;
                    }
                    break;
                case 4:
                    p = Random.Range(1, 3);
                    if (p == 1)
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
        // Three-way choice at (7,3) and (11,8): Range(1, 4) gives 1, 2 or 3, a third each.
        // Direction 1 never yields 3, 2 never yields 4, 3 never yields 1, and 4 never yields 2.
        if (tileX == 7 && tileY == 3|| (tileX == 11&&tileY ==8))
        {
            switch (unit_direction)
            {
                case 1:
                    int o = Random.Range(1, 4);
                    if (o == 1)
                    {
                        unit_direction = 1;
                    }
                    if (o == 2)
                    {
                        unit_direction = 2;
                    }
                    if (o == 3)
                    {
                        unit_direction = 4;
                    }
                    break;
                case 2:
                   o = Random.Range(1, 4);
                    if (o == 1)
                    {
                        unit_direction = 1;
                    }
                    if (o == 2)
                    {
                        unit_direction = 2;
                    }
                    if (o == 3)
                    {
                        unit_direction = 3;
                    }
                    break;
                case 3:
                   o = Random.Range(1, 4);
                    if (o == 1)
                    {
                        unit_direction = 2;
                    }
                    if (o == 2)
                    {
                        unit_direction = 3;
                    }
                    if (o == 3)
                    {
                        unit_direction = 4;
                    }
                    break;
                case 4:
                    o = Random.Range(1, 4);
                    if (o == 1)
                    {
                        unit_direction = 1;
                    }
                    if (o == 2)
                    {
                        unit_direction = 3;
                    }
                    if (o == 3)
                    {
                        unit_direction = 4;
                    }
                    break;

            }
        }
        // Single forced turns follow for (10,3), (10,4), (11,4), (7,7), (8,7) and (8,8). In each
        // pair the first rule's result is not the second rule's input, so only one applies.
        if(tileX == 10 && tileY == 3 )
        {
            if (unit_direction == 1)
            {
                unit_direction = 4;
            }
            if (unit_direction ==2)
            {
                unit_direction = 3;
            }
        }
        // (4,4), (14,4), (4,7) and (14,7) also appear in the corner rules above with the same
        // mappings. Their outputs match neither test here, so the direction ends the same and both
        // places must change together.
        if (tileX == 4 && tileY == 4)
        {
            if (unit_direction == 1)
            {
                unit_direction = 2;
            }
            if (unit_direction == 4)
            {
                unit_direction = 3;
            }
        }
        if (tileX == 10 && tileY == 4 )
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
            if (unit_direction == 4)
            {
                unit_direction = 1;
            }
            if (unit_direction == 3)
            {
                unit_direction = 2;
            }
        }
        // At (18,4), (14,8) and (18,7), direction 1 becomes 2 or 4, 2 becomes 2 or 3, 4 becomes 3
        // or 4, and 3 is kept.
        if (tileX == 18 && tileY == 4||(tileX==14 && tileY == 8 )|| (tileX == 18 && tileY == 7))
        {
            switch (unit_direction)
            {
                case 1:
                    int o = Random.Range(1, 3);
                    if (o == 1)
                    {
                        unit_direction = 2;
                    }
                    else
                    {
                        unit_direction = 4;
                    }
                    break;
                case 2:
                    o = Random.Range(1, 3);
                    if (o == 1)
                    {
                        unit_direction = 2;
                    }
                    else
                    {
                        unit_direction = 3;
                    }
                    break;
                case 4:
                    o = Random.Range(1, 3);
                    if (o == 1)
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
        if (tileX == 4 && tileY == 7  )
        {
            if (unit_direction == 1 )
            {
                unit_direction = 4;
            }
            if (unit_direction == 2  )
            {
                unit_direction = 3;
            }
        }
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
        if (tileX == 14 && tileY == 7 )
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
        // At (4,11), (11,11) and (14,11), direction 1 becomes 2 or 1, 3 becomes 2 or 3, 4 becomes
        // 3 or 1, and 2 is kept.
        if ((tileX == 4 && tileY == 11) || (tileX == 11 && tileY == 11 || (tileX == 14 && tileY == 11)))
        {
            switch (unit_direction)
            {
                case 1:
                    int o = Random.Range(1, 3);
                    if (o == 1)
                    {
                        unit_direction = 2;
                    }
                    else
                    {
                        unit_direction = 1;
                    }
                    break;
                case 3:
                    o = Random.Range(1, 3);
                    if (o == 1)
                    {
                        unit_direction = 2;
                    }
                    else
                    {
                        unit_direction = 3;
                    }
                    break;
                case 4:
                    o = Random.Range(1, 3);
                    if (o == 1)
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
        
        // Stops the walk when only the current tile is left, or when the rdm_num of the BtnOnclick
        // on the object named "Button" is 0. For [A,B,C], the first call moves to B and leaves
        // [B,C]; the second moves to C, leaves [C] and nulls the path.
        if (currentPath.Count == 1 || GameObject.Find("Button").GetComponent<BtnOnclick>().rdm_num == 0)
        {
            currentPath = null;
        }


    }
   

    

}
