// Stand-in for the types of NGUI's inventory example that EquipItems, EquipRandomItem, the two item slots and
// InvAttachmentPoint call. Written from those callers; compiled with the game, as Unity compiles its assets.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot
	{
		None,
		Hand,
		Body,
	}

	public int id;
	public string name;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 1;

	/// <summary>
	/// Prefab shown at the attachment points of the slot while the item is equipped.
	/// </summary>
	public GameObject model;
}

public class InvGameItem
{
	public enum Quality
	{
		Ruined,
		Cracked,
		Chipped,
		Plain,
		Sound,
		Fine,
		Keen,
		Superb,
		Masterwork,
		Rare,
		Heroic,
		Mythic,
	}

	public int id;
	public InvBaseItem baseItem;
	public Quality quality = Quality.Plain;
	public int itemLevel = 1;

	public InvGameItem (int id, InvBaseItem baseItem)
	{
		this.id = id;
		this.baseItem = baseItem;
	}

	public string name { get { return baseItem.name; } }
}

public class InvDatabase : MonoBehaviour
{
	static List<InvDatabase> mList = new List<InvDatabase>();

	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>
	/// The databases in the running scene.
	/// </summary>
	public static List<InvDatabase> list { get { mList.RemoveAll(db => db == null); return mList; } }

	void Awake ()
	{
		mList.Add(this);
	}

	/// <summary>
	/// Null when no database has the ID.
	/// </summary>
	public static InvBaseItem FindByID (int id)
	{
		foreach (InvDatabase db in list)
			foreach (InvBaseItem item in db.items)
				if (item.id == id) return item;
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	InvGameItem[] mItems = new InvGameItem[System.Enum.GetValues(typeof(InvBaseItem.Slot)).Length];

	public InvGameItem Equip (InvGameItem item) { return Replace(item.baseItem.slot, item); }

	public InvGameItem GetItem (InvBaseItem.Slot slot) { return mItems[(int)slot]; }

	/// <summary>
	/// Puts the item into the slot and returns what was there. An item of another slot is handed back.
	/// The attachment points of the slot show the new item's model, or none.
	/// </summary>
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem prev = mItems[(int)slot];
		mItems[(int)slot] = item;
		foreach (InvAttachmentPoint ap in GetComponentsInChildren<InvAttachmentPoint>())
			if (ap.slot == slot) ap.Attach(item != null ? item.baseItem.model : null);
		return prev;
	}
}

public class UIItemStorage : MonoBehaviour
{
	InvGameItem[] mItems = new InvGameItem[8];

	public InvGameItem GetItem (int slot) { return (slot >= 0 && slot < mItems.Length) ? mItems[slot] : null; }

	/// <summary>
	/// Puts the item into the slot and returns what was there; past the last slot the item is handed back.
	/// </summary>
	public InvGameItem Replace (int slot, InvGameItem item)
	{
		if (slot < 0 || slot >= mItems.Length) return item;
		InvGameItem prev = mItems[slot];
		mItems[slot] = item;
		return prev;
	}
}

/// <summary>
/// A slot shows its item's name on its label; a click swaps the slot's item with the one the pointer holds.
/// </summary>
public abstract class UIItemSlot : MonoBehaviour
{
	public UILabel label;

	static InvGameItem mDraggedItem;

	protected abstract InvGameItem observedItem { get; }

	protected abstract InvGameItem Replace (InvGameItem item);

	void OnClick ()
	{
		mDraggedItem = Replace(mDraggedItem);
	}

	void Update ()
	{
		InvGameItem item = observedItem;
		label.text = (item != null) ? item.name : "";
	}
}
