using UnityEngine;

// An ItemManager that ChangeCanh drives by index.
public class ItemCanh : ItemManager {
	public void ChangeWithIndex(int i)
	{
		ChangeItem(i);
	}
}
