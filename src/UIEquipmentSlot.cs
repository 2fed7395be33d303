using UnityEngine;

/// <summary>
/// Item slot is essentially a button that sends messages to the InventoryEngine script.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	/// <summary>
	/// Without equipment the slot shows no item.
	/// </summary>
	protected override InvGameItem observedItem { get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

	protected override InvGameItem Replace (InvGameItem item)
	{
		// With no equipment the offered item is handed back unchanged rather than dropped.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
