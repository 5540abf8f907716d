// Small working replacement for NGUI's inventory classes, which no registry serves, written from
// their callers in src/ (EquipItems, EquipRandomItem).
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
	public int id;
	public int minItemLevel;
	public int maxItemLevel;
}

public class InvGameItem
{
	// Twelve levels: the callers draw 0 to 11.
	public enum Quality { Ruined, Cracked, Worn, Plain, Sound, Fine, Choice, Superior, Rare, Epic, Heroic, Flawless }

	public int id;
	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel;

	public InvGameItem(int id, InvBaseItem baseItem)
	{
		this.id = id;
		this.baseItem = baseItem;
	}
}

public class InvDatabase
{
	// The loaded databases.
	public static List<InvDatabase> list = new List<InvDatabase>();

	public List<InvBaseItem> items = new List<InvBaseItem>();

	// The base item with that id in any loaded database, else null.
	public static InvBaseItem FindByID(int id)
	{
		foreach (InvDatabase database in list)
			foreach (InvBaseItem item in database.items)
				if (item.id == id) return item;
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	public List<InvGameItem> equipped = new List<InvGameItem>();

	public void Equip(InvGameItem item) { equipped.Add(item); }
}

public static class NGUITools
{
	// Both ends included.
	public static int RandomRange(int min, int max) { return Random.Range(min, max + 1); }
}
