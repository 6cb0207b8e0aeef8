/*
 * Grid-graph node holding integer coordinates and its linked neighbours.
 */
using System.Collections.Generic;
using UnityEngine;

public class Node
{
    public List<Node> neighbours;
    public int x;
    public int y;

    public Node()
    {
        neighbours = new List<Node>();
    }
    /// <summary>
    /// Euclidean distance; for example, (0,0) to (3,4) gives 5.
    /// </summary>
    public float DistanceTo( Node n)
    {
        return Vector2.Distance(new Vector2(x,y),new Vector2(n.x,n.y));
    }
}
