/*
 * Checks what the plugin's Awake registered in LethalLib's static lists, adding the plugin once in
 * the static constructor so every test reads the same single run.
 */
using System.Linq;
using LethalLib.Modules;
using norleRix;
using UnityEngine;
using Xunit;

public class PluginTests
{
    // Added once, as the loader adds it: LethalLib's lists are static.
    private static readonly Component plugin;

    /// <summary>
    /// The Unity stub runs Awake inside AddComponent, so the registrations exist before any test
    /// starts.
    /// </summary>
    static PluginTests() => plugin = new GameObject("BepInEx_Manager").AddComponent(typeof(fentariaClass));

    [Fact]
    public void Awake_SetsInstanceAndRegistersEachScrapForVanillaAndModdedWithItsRarity()
    {
        Assert.Same(plugin, fentariaClass.instance);
        var byItem = Items.scrapItems.GroupBy(scrap => scrap.item.name).ToDictionary(group => group.Key);
        Assert.Equal(25, byItem.Count);
        // Sequence equality: each item has exactly two entries, Vanilla then Modded.
        Assert.All(byItem.Values, group => Assert.Equal(
            new[] { Levels.LevelTypes.Vanilla, Levels.LevelTypes.Modded }, group.Select(scrap => scrap.levelTypes)));
        foreach (var (name, rarity) in new[] { ("dadian", 10), ("xiaodian", 18), ("dressgirl", 5), ("yuanshengkfc", 7) })
            Assert.All(byItem[name], scrap => Assert.Equal(rarity, scrap.rarity));
    }

    [Fact]
    public void Awake_RegistersTheTwoShopItemsAt60CreditsWithTheirInfoText()
    {
        // Order matters: the shop items must be registered in this sequence.
        Assert.Equal(
            new[] { ("ysxiezhuhaihuang", 60, "咸鱼\n\n", true), ("yswuqiewuqi", 60, "雾切\n\n", true) },
            Items.shopItems.Select(shop => (shop.item.name, shop.price, shop.itemInfo.displayText, shop.itemInfo.clearPreviousText)));
    }

    [Fact]
    public void Awake_RegistersTheTvAt150CreditsAndQueuesEachPrefabOnceForMixerFixing()
    {
        var tv = Assert.Single(Unlockables.registeredUnlockables);
        Assert.Equal((150, StoreType.None), (tv.price, tv.storeType));
        Assert.Contains(tv.unlockable.prefabObject, NetworkPrefabs.prefabs);
        Assert.Equal(28, NetworkPrefabs.prefabs.Count);
        // Same order and contents: each network prefab was also queued for mixer fixing, and
        // nothing else was.
        Assert.Equal(NetworkPrefabs.prefabs, Utilities.prefabsToFix);
    }
}
