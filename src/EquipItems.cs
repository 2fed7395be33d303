using UnityEngine;

/// <summary>
/// Example script showing how items can be equipped at start-up.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		// A null or empty list equips nothing, and the component is still destroyed below.
		if (itemIDs != null && itemIDs.Length > 0)
		{
			// Equipment class needs to be attached
			InvEquipment eq = GetComponent<InvEquipment>();
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

			// Convert the item IDs into actual items
			int qualityMax = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem bi = InvDatabase.FindByID(id);

				// Unknown IDs are logged and skipped without stopping the remaining items.
				if (bi != null)
				{
					// The int overload of Random.Range excludes its maximum, so quality falls from
					// 0 to 11.
					InvGameItem gi = new InvGameItem(id, bi);

					// Pick a random quality level
					gi.quality = (InvGameItem.Quality)Random.Range(0, qualityMax);

					// Randomize the item's level requirement as well
					gi.itemLevel =  NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);

					// Equip it without alerting the OnEquipmentChanged event listeners
					eq.Equip(gi);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}

		// Even if the items could not be resolved, we should destroy this script
		Destroy(this);
	}
}
