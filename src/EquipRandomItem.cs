using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This is an example script that adds a random item to the target inventory.
/// 
/// Usage:
/// 1. To give this script the ability to equip items, drag the character's inventory into the "Equipment" field.
/// 2. Attach this script to some desired game object.
/// 3. Click on the game object in order to equip a random item.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	/// <summary>
	/// Inventory that will be receiving the items.
	/// </summary>

	public InvEquipment equipment;

	/// <summary>
	/// Each click equips one random item from the first database.
	/// </summary>
	void OnClick ()
	{
		if (equipment == null) return;
		// Assumes at least one database is loaded; an empty item list returns without equipping.
		List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		int quality = 12;
		// Integer range, so index runs from 0 to Count - 1.
		int index = Random.Range(0, items.Count);
		InvBaseItem bi = items[index];
		// The list index is passed as the item ID, which can differ from the base item's own ID.
		InvGameItem item = new InvGameItem(index, bi);
		item.quality = (InvGameItem.Quality)Random.Range(0, quality);

		// Random item level fluctuation for the sake of example. Item's level should normally be fixed at creation time.
		item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);

		// Equip the newly created item
		equipment.Equip(item);
	}
}
