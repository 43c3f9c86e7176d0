/*
 * At startup, finds a path from cell (col 4, row 0) to (col 2, row 5) and marks each grid on it
 * with its move line. Each cell is linked to its previous and next cells. The two end cells get
 * Grid.NULL_INDEX for their missing neighbour.
 */
using UnityEngine;
using System.Collections.Generic;
using core;

public class TestFindPath : MonoBehaviour
{
	public Map map;
	
	private void Start()
	{
		List<Index> path = map.FindPath(new Index(){col = 4, row = 0},new Index(){col = 2, row = 5},null);
		int length = path.Count;
		for(int i = 0; i < length; ++i)
		{
			if(i == 0)
			{
				map.GetGrid(path[i]).MarkMoveLine(Grid.NULL_INDEX,path[i+1]);
			}
			else if (i == (length - 1))
			{
				map.GetGrid(path[i]).MarkMoveLine(path[i-1],Grid.NULL_INDEX);
			}
			else 
			{
				map.GetGrid(path[i]).MarkMoveLine(path[i-1],path[i+1]);
			}
		}
	}
	
	private void Update()
	{
	}
	
	
}
