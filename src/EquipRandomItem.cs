using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Simple script that will equip a random item when you click on it.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		// Item database must have some items
		List<InvBaseItem> itemList = InvDatabase.list[0].items;
		// Items come only from the first database, so at least one database must exist.
		if (itemList.Count == 0) return;

		// Pick a random item
		int qualityMax = 12;
		// The int Random.Range excludes its maximum, so the index is always valid and quality is 0
		// to 11.
		int itemIndex = Random.Range(0, itemList.Count);
		InvBaseItem bi = itemList[itemIndex];
		InvGameItem gi = new InvGameItem(itemIndex, bi);

		// Pick a random quality level
		gi.quality = (InvGameItem.Quality)Random.Range(0, qualityMax);
		
		// Randomize the item's level requirement
		gi.itemLevel =  NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);

		// Equip the item
		equipment.Equip(gi);
	}
}
