// Does BepInEx's part: loads norleRix.dll from this program's folder, adds its [BepInPlugin] class to a new
// manager GameObject (so that Awake runs), then prints what the plugin registered with LethalLib.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx;
using LethalLib.Modules;
using UnityEngine;

// First throws if no loaded type carries [BepInPlugin], so norleRix.dll must define exactly the
// plugin class this expects.
var plugin = Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, "norleRix.dll")).GetTypes()
    .First(type => type.GetCustomAttribute<BepInPlugin>() != null);
var info = plugin.GetCustomAttribute<BepInPlugin>();
Console.WriteLine($"Loading [{info.Name} {info.Version}]");
// AddComponent runs Awake at once, so LethalLib's static lists are already filled when the loops
// below read them.
new GameObject("BepInEx_Manager").AddComponent(plugin);

foreach (var scrap in Items.scrapItems)
    Console.WriteLine($"scrap {scrap.item.name}: rarity {scrap.rarity}, {scrap.levelTypes}");
foreach (var shop in Items.shopItems)
    Console.WriteLine($"shop {shop.item.name}: {shop.price} credits, info \"{shop.itemInfo.displayText.TrimEnd()}\"");
foreach (var unlockable in Unlockables.registeredUnlockables)
    Console.WriteLine($"unlockable: {unlockable.price} credits, store type {unlockable.storeType}");
Console.WriteLine($"{NetworkPrefabs.prefabs.Count} network prefabs, {Utilities.prefabsToFix.Count} queued for mixer-group fixing");
