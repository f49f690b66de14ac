// Replacement for LethalLib, the modding library: each call keeps what it is given in a public static list,
// which the game would take when it starts.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LethalLib
{
    public class Plugin
    {
        public const string ModGUID = "evaisa.lethallib";
    }
}

namespace LethalLib.Modules
{
    public static class NetworkPrefabs
    {
        public static List<GameObject> prefabs = new List<GameObject>();

        public static void RegisterNetworkPrefab(GameObject prefab)
        {
            if (!prefabs.Contains(prefab))
                prefabs.Add(prefab);
        }
    }

    public static class Utilities
    {
        public static List<GameObject> prefabsToFix = new List<GameObject>();

        public static void FixMixerGroups(GameObject prefab)
        {
            if (!prefabsToFix.Contains(prefab))
                prefabsToFix.Add(prefab);
        }
    }

    public static class Levels
    {
        [Flags]
        public enum LevelTypes
        {
            Vanilla = 1,
            Modded = 2
        }
    }

    public enum StoreType
    {
        /// <summary>
        /// Only None here; LethalLib's enum also has ShipUpgrade and Decor.
        /// </summary>
        None
    }

    public static class Items
    {
        public record ScrapItem(Item item, int rarity, Levels.LevelTypes levelTypes);
        public record ShopItem(Item item, int price, TerminalNode itemInfo);

        public static List<ScrapItem> scrapItems = new List<ScrapItem>();
        public static List<ShopItem> shopItems = new List<ShopItem>();

        public static void RegisterScrap(Item spawnableItem, int rarity, Levels.LevelTypes levelFlags) =>
            scrapItems.Add(new ScrapItem(spawnableItem, rarity, levelFlags));

        /// <summary>
        /// buyNode1 and buyNode2 are ignored here; LethalLib uses them as the terminal nodes for
        /// confirming a purchase.
        /// </summary>
        public static void RegisterShopItem(Item shopItem, TerminalNode buyNode1, TerminalNode buyNode2, TerminalNode itemInfo, int price) =>
            shopItems.Add(new ShopItem(shopItem, price, itemInfo));
    }

    public static class Unlockables
    {
        public record RegisteredUnlockable(UnlockableItem unlockable, int price, StoreType storeType);

        public static List<RegisteredUnlockable> registeredUnlockables = new List<RegisteredUnlockable>();

        public static void RegisterUnlockable(UnlockableItem unlockable, int price, StoreType storeType) =>
            registeredUnlockables.Add(new RegisteredUnlockable(unlockable, price, storeType));
    }
}

namespace LethalLib.Extras
{
    public class UnlockableItemDef : ScriptableObject
    {
        public UnlockableItem unlockable = new UnlockableItem();
    }
}
