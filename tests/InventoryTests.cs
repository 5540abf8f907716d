/*
 * Checks that EquipItems equips the listed ids found in any loaded database, warns for the others
 * and removes itself, and that EquipRandomItem equips from the first database only once it has
 * equipment and that database has items.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class InventoryTests
{
	static InvDatabase Databases(params InvBaseItem[] items)
	{
		// LoadLevel outside a frame loads at once, emptying the scene that earlier tests left.
		Application.LoadLevel(0);
		InvDatabase.list.Clear();
		InvDatabase.list.Add(new InvDatabase { items = items.ToList() });
		return InvDatabase.list[0];
	}

	[Fact]
	public void EquipItemsEquipsTheListedItemsWarnsForAnUnknownOneAndRemovesItself()
	{
		Databases();
		// The first database stays empty, so ids 1 and 2 resolve only through the second.
		InvDatabase.list.Add(new InvDatabase { items = { new InvBaseItem { id = 1, minItemLevel = 3, maxItemLevel = 4 }, new InvBaseItem { id = 2, minItemLevel = 7, maxItemLevel = 7 } } });
		GameObject hero = new GameObject("hero");
		hero.AddComponent<EquipItems>().itemIDs = new[] { 1, 2, 99 };

		Assert.Contains("Can't resolve the item ID of 99", Rig.Output(Host.Frame));
		Assert.Null(hero.GetComponent<EquipItems>());
		List<InvGameItem> equipped = hero.GetComponent<InvEquipment>().equipped;
		Assert.Equal(new[] { 1, 2 }, equipped.Select(item => item.baseItem.id));
		// Quality spans the twelve values 0 to 11, and a level range of 7 to 7 can only give 7.
		Assert.All(equipped, item => Assert.InRange((int)item.quality, 0, 11));
		Assert.InRange(equipped[0].itemLevel, 3, 4);
		Assert.Equal(7, equipped[1].itemLevel);
	}

	[Fact]
	public void EquipRandomItemEquipsAnItemOfTheFirstDatabaseOnAClick()
	{
		InvBaseItem sword = new InvBaseItem { id = 5, minItemLevel = 2, maxItemLevel = 2 };
		InvDatabase database = Databases(sword);
		EquipRandomItem chest = new GameObject("chest").AddComponent<EquipRandomItem>();
		chest.gameObject.SendMessage("OnClick");
		chest.equipment = new GameObject("hero").AddComponent<InvEquipment>();
		database.items.Clear();
		chest.gameObject.SendMessage("OnClick");
		Assert.Empty(chest.equipment.equipped);

		database.items.Add(sword);
		chest.gameObject.SendMessage("OnClick");
		InvGameItem equipped = Assert.Single(chest.equipment.equipped);
		Assert.Same(sword, equipped.baseItem);
		Assert.Equal(2, equipped.itemLevel);
	}
}
