using UnityEngine;

/// <summary>
/// This example script shows how to equip multiple items to your character. If you want to find specific items, you can give each item a unique [Item ID],
/// and specify that ID in the list. The item's database will be searched for that ID, and if found, it will be equipped. If not found, a warning will be logged.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	/// <summary>
	/// Runs once: equips the listed items, then removes this component.
	/// </summary>
	void Start ()
	{
		// With a null or empty list nothing is equipped, but the component is still destroyed.
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment equipment = GetComponent<InvEquipment>();

			if (equipment == null)
			{
				// Adds equipment storage if the object has none, so the equip calls always have a
				// target.
				equipment = gameObject.AddComponent<InvEquipment>();
			}

			int quality = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(id, baseItem);
					// Random.Range with ints excludes the upper bound, so quality is one of the
					// first 12 values, 0 to 11.
					item.quality = (InvGameItem.Quality)Random.Range(0, quality);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

					equipment.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}

		// Destroying only this script keeps the equipment component and the items it holds.
		Destroy(this);
	}
}
