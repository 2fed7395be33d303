using UnityEngine;

/// <summary>
/// Item slot is essentially a button that sends messages to the InventoryEngine script.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	public UIItemStorage storage;
	public int slot;

	/// <summary>
	/// Without storage the slot shows no item.
	/// </summary>
	protected override InvGameItem observedItem { get { return (storage != null) ? storage.GetItem(slot) : null; } }

	protected override InvGameItem Replace (InvGameItem item)
	{
		// With no storage the offered item is returned as is, so it is not lost.
		return (storage != null) ? storage.Replace(slot, item) : item;
	}
}
