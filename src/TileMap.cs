using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The tile map of the first board prototype: a 19 x 12 grid of TileType cells, a Node per cell
/// linked to its four neighbours, and the cheapest path that the object named "Unit" walks.
/// </summary>
public class TileMap : MonoBehaviour
{
    /// <summary>
    /// Type 0 is the road, type 1 off-road.
    /// </summary>
    public TileType[] tileTypes;

    int[,] tiles;
    Node[,] graph;
    int mapSizeX = 19;
    int mapSizeY = 12;

    /// <summary>
    /// The road cells of rows 1 to 10, as MapByhand.Start lists them. Rows 0 and 11 are road in
    /// full.
    /// </summary>
    int[][] 內圈道路 = {
        new int[] { 0, 4, 7, 14, 18 },
        new int[] { 0, 4, 7, 14, 18 },
        new int[] { 0, 4, 5, 6, 7, 8, 9, 10, 14, 18 },
        new int[] { 0, 1, 2, 3, 4, 7, 10, 11, 14, 15, 16, 17, 18 },
        new int[] { 0, 7, 11, 18 },
        new int[] { 0, 7, 11, 18 },
        new int[] { 0, 1, 2, 3, 4, 7, 8, 11, 14, 15, 16, 17, 18 },
        new int[] { 0, 4, 8, 9, 10, 11, 12, 13, 14, 18 },
        new int[] { 0, 4, 11, 14, 18 },
        new int[] { 0, 4, 11, 14, 18 }
    };

    // Use this for initialization
    void Start()
    {
        tiles = new int[mapSizeX, mapSizeY];
        for (int x = 0; x < mapSizeX; x++)
        {
            for (int y = 1; y < mapSizeY - 1; y++)
            {
                tiles[x, y] = 1;
            }
        }
        for (int y = 1; y < mapSizeY - 1; y++)
        {
            foreach (int x in 內圈道路[y - 1])
            {
                tiles[x, y] = 0;
            }
        }

        graph = new Node[mapSizeX, mapSizeY];
        for (int x = 0; x < mapSizeX; x++)
        {
            for (int y = 0; y < mapSizeY; y++)
            {
                graph[x, y] = new Node();
                graph[x, y].x = x;
                graph[x, y].y = y;
            }
        }
        for (int x = 0; x < mapSizeX; x++)
        {
            for (int y = 0; y < mapSizeY; y++)
            {
                if (x > 0)
                    graph[x, y].neighbours.Add(graph[x - 1, y]);
                if (x < mapSizeX - 1)
                    graph[x, y].neighbours.Add(graph[x + 1, y]);
                if (y > 0)
                    graph[x, y].neighbours.Add(graph[x, y - 1]);
                if (y < mapSizeY - 1)
                    graph[x, y].neighbours.Add(graph[x, y + 1]);
            }
        }

        // Same grid-to-world scale as Unit.MoveNextTile.
        for (int x = 0; x < mapSizeX; x++)
        {
            for (int y = 0; y < mapSizeY; y++)
            {
                GameObject go = Instantiate(tileTypes[tiles[x, y]].tileVisualPrefab, new Vector3(x * 2.245f, y * 2.24f, 0), Quaternion.identity);
                go.name = "Tile_" + x + "_" + y;
                ClickableTile ct = go.GetComponent<ClickableTile>();
                ct.tileX = x;
                ct.tileY = y;
                ct.map = this;
            }
        }
    }

    /// <summary>
    /// Dijkstra from the Unit's tile to (x, y). Entering a tile costs its type's movementCost and a
    /// tile that is not walkable is never entered. The path runs from the Unit's own tile to (x, y);
    /// an unwalkable or unreachable target leaves currentPath null.
    /// </summary>
    public void GeneratePathTo(int x, int y)
    {
        Unit unit = GameObject.Find("Unit").GetComponent<Unit>();
        unit.currentPath = null;
        if (tileTypes[tiles[x, y]].isWalkable == false)
        {
            return;
        }

        Dictionary<Node, float> dist = new Dictionary<Node, float>();
        Dictionary<Node, Node> prev = new Dictionary<Node, Node>();
        List<Node> unvisited = new List<Node>();
        Node source = graph[unit.tileX, unit.tileY];
        Node target = graph[x, y];
        foreach (Node v in graph)
        {
            dist[v] = float.PositiveInfinity;
            prev[v] = null;
            unvisited.Add(v);
        }
        dist[source] = 0;

        while (unvisited.Count > 0)
        {
            Node u = null;
            foreach (Node possibleU in unvisited)
            {
                if (u == null || dist[possibleU] < dist[u])
                {
                    u = possibleU;
                }
            }
            if (u == target || float.IsPositiveInfinity(dist[u]))
            {
                break;
            }
            unvisited.Remove(u);
            foreach (Node v in u.neighbours)
            {
                if (tileTypes[tiles[v.x, v.y]].isWalkable == false)
                {
                    continue;
                }
                float alt = dist[u] + tileTypes[tiles[v.x, v.y]].movementCost;
                if (alt < dist[v])
                {
                    dist[v] = alt;
                    prev[v] = u;
                }
            }
        }

        if (float.IsPositiveInfinity(dist[target]))
        {
            return;
        }
        List<Node> path = new List<Node>();
        for (Node curr = target; curr != null; curr = prev[curr])
        {
            path.Add(curr);
        }
        path.Reverse();
        unit.currentPath = path;
    }
}
