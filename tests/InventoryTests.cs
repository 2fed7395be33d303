/*
 * Starts the inventory scene and clicks its slots and random-item button to check what each slot
 * holds, the held item, and the model shown for the hand item. Random draws are fixed with
 * Play.Seed, without the popup draw.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 21–24: the NGUI inventory example.
/// </summary>
public class InventoryTests
{
	[Fact]
	public void Items_are_equipped_at_start_and_an_unknown_ID_is_skipped()
	{
		Play.Start("Inventory");
		string screen = Play.Run("wait 0.1");
		Assert.Contains("HandSlot=Sword\nBodySlot=Armour\n", screen);
		Assert.Contains("warning: Can't resolve the item ID of 99", Play.output.ToString());
		// The EquipItems component is expected gone once the start items are on.
		Assert.Null(Play.Get<EquipItems>("Character"));
		InvGameItem armour = Play.Get<InvEquipment>("Character").GetItem(InvBaseItem.Slot.Body);
		Assert.InRange(armour.itemLevel, 5, 20);
		Assert.InRange((int)armour.quality, 0, 11);
	}

	[Fact]
	public void A_click_equips_a_random_item_of_the_first_database()
	{
		Play.Start("Inventory");
		Play.Run("wait 0.1", "click HandSlot OnClick", "click StorageSlot OnClick");
		// Fixes the next Range(0, 2) at 0, with no popup draw before it, so the drawn item is a
		// Sword.
		Play.Seed(0, 2, v => v == 0, false);
		Assert.Contains("HandSlot=Sword\n", Play.Run("click RandomItemButton OnClick"));
	}

	[Fact]
	public void A_click_on_a_slot_swaps_its_item_with_the_one_held()
	{
		Play.Start("Inventory");
		Assert.Contains("HandSlot=\n", Play.Run("wait 0.1", "click HandSlot OnClick"));
		Assert.Contains("StorageSlot=Sword\n", Play.Run("click StorageSlot OnClick"));
		// Armour held over the hand slot stays held, so both slots read empty until the body slot
		// takes it back.
		Assert.Contains("HandSlot=\nBodySlot=\n", Play.Run("click BodySlot OnClick", "click HandSlot OnClick"));
		Assert.Contains("BodySlot=Armour\n", Play.Run("click BodySlot OnClick"));
	}

	[Fact]
	public void An_equipped_model_hangs_under_its_point_until_the_item_leaves()
	{
		Play.Start("Inventory");
		Play.Run("wait 0.1");
		Transform point = Play.Named("HandPoint").transform;
		GameObject model = Play.Tagged("Model")[0];
		Assert.Equal(point, model.transform.parent);
		Assert.Equal(point.position, model.transform.position);
		Play.Seed(0, 2, v => v == 0, false);
		Play.Run("click RandomItemButton OnClick");
		// Replacing one hand item with another keeps the same model object, with a single child
		// under the point.
		Assert.Equal(model, Play.Tagged("Model")[0]);
		Assert.Equal(1, point.childCount);
		Play.Run("click HandSlot OnClick");
		Assert.Empty(Play.Tagged("Model"));
		Assert.Equal(0, point.childCount);
	}
}
