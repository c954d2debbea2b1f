// Stand-in for NGUI's UIGrid: Reposition lays the active children out in rows or columns of
// cellWidth × cellHeight, in their order under the grid.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	/// <summary>Children in a line before the next line begins; 0 puts them all in one line.</summary>
	public int maxPerLine;
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	/// <summary>
	/// Places the i-th active child at (column × cellWidth, −row × cellHeight) in the grid's space,
	/// going right then down (Horizontal) or down then right (Vertical); z is kept.
	/// </summary>
	public void Reposition()
	{
		int index = 0;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf) continue;
			int line = maxPerLine > 0 ? index / maxPerLine : 0;
			int place = maxPerLine > 0 ? index % maxPerLine : index;
			int column = arrangement == Arrangement.Horizontal ? place : line;
			int row = arrangement == Arrangement.Horizontal ? line : place;
			child.localPosition = new Vector3(column * cellWidth, -row * cellHeight, child.localPosition.z);
			index++;
		}
	}
}
