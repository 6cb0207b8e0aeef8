/*
 * Builds a two-dimensional grid of scene objects at startup from a flat, hand-ordered array, so a
 * tile can be looked up by column and row instead of by list position. Start allocates map_pos at
 * mapSizeX by mapSizeY and then fills it. The first and last rows come from loops over contiguous
 * runs of map. Rows 1 to 10 are placed cell by cell, taking map[19] to map[92] in order. Any cell
 * that is never assigned stays null.
 */
using UnityEngine;

public class MapByhand : MonoBehaviour
{
    /// <summary>
    /// Flat list of tiles in the order Start consumes them; it needs at least 93 + mapSizeX
    /// entries, because the last row reads from index 93 onward.
    /// </summary>
    public GameObject[] map;
    /// <summary>
    /// Indexed [column, row]; a null cell is a position with no tile.
    /// </summary>
    public GameObject[,] map_pos;
    public int mapSizeX;
    public int mapSizeY; 
    // Start is called before the first frame update
    void Start()
    {
        // Start writes up to column 18 and row 11 whatever the size fields say, so mapSizeX must
        // be at least 19 and mapSizeY at least 12, or an index falls outside the array.
        map_pos = new GameObject[mapSizeX, mapSizeY];
        for ( int i = 0; i < mapSizeX; i++)
        {
            map_pos[i, 0] = map[i];
            // (11 * 8) + 5 is 93, so for i = 0 the cell [0, 11] takes map[93]; with mapSizeX at 19
            // the loop ends at map[111].
            map_pos[i, 11] = map[(11 * 8) + 5 + i];
        }
        // The inner rows continue from map[19], which directly follows row 0 when that row used
        // map[0] to map[18]; each statement from here takes the next index in sequence.
        map_pos[0, 1] = map[19];
        map_pos[4, 1] = map[20];
        map_pos[7, 1] = map[21];
        map_pos[14, 1] = map[22];
        map_pos[18, 1] = map[23];

        map_pos[0, 2] = map[24];
        map_pos[4, 2] = map[25];
        map_pos[7, 2] = map[26];
        map_pos[14, 2] = map[27];
        map_pos[18, 2] = map[28];

        map_pos[0, 3] = map[29];
        map_pos[4, 3] = map[30];
        map_pos[5, 3] = map[31];
        map_pos[6, 3] = map[32];
        map_pos[7, 3] = map[33];
        map_pos[8, 3] = map[34];
        map_pos[9, 3] = map[35];
        map_pos[10, 3] = map[36];
        map_pos[14, 3] = map[37];
        map_pos[18, 3] = map[38];

        map_pos[0, 4] = map[39];
        map_pos[1, 4] = map[40];
        map_pos[2, 4] = map[41];
        map_pos[3, 4] = map[42];
        map_pos[4, 4] = map[43];
        map_pos[7, 4] = map[44];
        map_pos[10, 4] = map[45];
        map_pos[11, 4] = map[46];
        map_pos[14, 4] = map[47];
        map_pos[15, 4] = map[48];
        map_pos[16, 4] = map[49];
        map_pos[17, 4] = map[50];
        map_pos[18, 4] = map[51];

        map_pos[0, 5] = map[52];
        map_pos[7, 5] = map[53];
        map_pos[11, 5] = map[54];
        map_pos[18, 5] = map[55];

        map_pos[0, 6] = map[56];
        map_pos[7, 6] = map[57];
        map_pos[11, 6] = map[58];
        map_pos[18, 6] = map[59];

        map_pos[0, 7] = map[60];
        map_pos[1, 7] = map[61];
        map_pos[2, 7] = map[62];
        map_pos[3, 7] = map[63];
        map_pos[4, 7] = map[64];
        map_pos[7, 7] = map[65];
        map_pos[8, 7] = map[66];
        map_pos[11, 7] = map[67];
        map_pos[14, 7] = map[68];
        map_pos[15, 7] = map[69];
        map_pos[16, 7] = map[70];
        map_pos[17, 7] = map[71];
        map_pos[18, 7] = map[72];

        map_pos[0, 8] = map[73];
        map_pos[4, 8] = map[74];
        map_pos[8, 8] = map[75];
        map_pos[9, 8] = map[76];
        map_pos[10, 8] = map[77];
        map_pos[11, 8] = map[78];
        map_pos[12, 8] = map[79];
        map_pos[13, 8] = map[80];
        map_pos[14, 8] = map[81];
        map_pos[18, 8] = map[82];

        map_pos[0, 9] = map[83];
        map_pos[4, 9] = map[84];
        map_pos[11, 9] = map[85];
        map_pos[14, 9] = map[86];
        map_pos[18, 9] = map[87];

        map_pos[0, 10] = map[88];
        map_pos[4, 10] = map[89];
        map_pos[11, 10] = map[90];
        map_pos[14, 10] = map[91];
        map_pos[18, 10] = map[92];
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
