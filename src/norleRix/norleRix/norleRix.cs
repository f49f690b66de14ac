/*
 * Loads a Unity asset bundle kept next to the plugin DLL and registers its contents with LethalLib
 * when BepInEx starts the plugin. All the work happens in Awake, in one straight pass. Each scrap
 * item is loaded from the bundle, its spawn prefab is registered as a network prefab and has its
 * audio mixer groups fixed, and it is then added to the scrap pool for both vanilla and modded
 * moons with a fixed weight. Two items are sold in the terminal shop for 60 each instead, and one
 * unlockable is registered with a cost of 150. The only state kept afterwards is the static
 * instance reference.
 */
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;
using System.IO;
using System.Reflection;
using BepInEx.Configuration;
using LethalLib.Modules;
using LethalLib.Extras;

namespace norleRix
{
    [BepInPlugin(PluginInfo.PLUGIN_GUID, PluginInfo.PLUGIN_NAME, PluginInfo.PLUGIN_VERSION)]
    [BepInDependency(LethalLib.Plugin.ModGUID, BepInDependency.DependencyFlags.HardDependency)]
    public partial class fentariaClass : BaseUnityPlugin
    {
        /// <summary>
        /// Static handle to the loaded plugin, set at the top of Awake so other code can reach it.
        /// It stays null until Unity has called Awake on this component.
        /// </summary>
        public static fentariaClass instance;

        /// <summary>
        /// Unity calls this once when BepInEx creates the plugin object. Every registration below
        /// must happen here, before a game session starts. Any exception aborts the rest of the
        /// method, so every item after a failing line is never registered.
        /// </summary>
        void Awake()
        {
            // Assigned before any asset loading, so the instance is set even if a later load
            // throws.
            instance = this;
            //AssetBundle
            var assemblyPath = Assembly.GetExecutingAssembly().Location;
            // The bundle is found by path relative to the plugin DLL rather than the game folder.
            // For example, a DLL at plugins/norleRix/norleRix.dll gives plugins/norleRix/norlerix
            // as the bundle path.
            string bundlePath = Path.Combine(Path.GetDirectoryName(assemblyPath), "norlerix");
            // AssetBundle.LoadFromFile returns null if the file is missing or cannot be read. In
            // that case the first LoadAsset call below throws, and nothing in the bundle gets
            // registered.
            AssetBundle bundle = AssetBundle.LoadFromFile(bundlePath);



            // Asset paths must match the project paths used when the bundle was built. If an asset
            // is not found, LoadAsset returns null, and reading spawnPrefab on the next line
            // throws.
            Item sleepinstrument = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/dadian.asset");
            // Registering the spawn prefab with the network lets instances spawned on the host be
            // replicated to clients. It is done before the scrap registration so the prefab is
            // known by the time spawning can happen.
            NetworkPrefabs.RegisterNetworkPrefab(sleepinstrument.spawnPrefab);
            // Remaps the prefab's audio sources onto the game's own mixer groups, so the item's
            // sounds follow the game's audio routing.
            LethalLib.Modules.Utilities.FixMixerGroups(sleepinstrument.spawnPrefab);
            // The number is the item's spawn weight, not a count or a percentage. Weights are
            // compared against other scrap, so an item with 18 is about 2.25 times as likely to be
            // picked as one with 8, other things being equal.
            LethalLib.Modules.Items.RegisterScrap(sleepinstrument, 10, Levels.LevelTypes.Vanilla);
            // A second call with the same weight adds the item to modded moons, giving it the same
            // spawn odds on both kinds of level.
            LethalLib.Modules.Items.RegisterScrap(sleepinstrument, 10, Levels.LevelTypes.Modded);

            //小电
            Item smalldian = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/xiaodian.asset");
            NetworkPrefabs.RegisterNetworkPrefab(smalldian.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(smalldian.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(smalldian, 18, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(smalldian, 18, Levels.LevelTypes.Modded);

            //VRC猫
            Item vrccat = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/VRCCat.asset");
            NetworkPrefabs.RegisterNetworkPrefab(vrccat.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(vrccat.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(vrccat, 8, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(vrccat, 8, Levels.LevelTypes.Modded);


            //裙子
            Item dressgirl = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/dressgirl.asset");
            NetworkPrefabs.RegisterNetworkPrefab(dressgirl.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(dressgirl.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(dressgirl, 5, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(dressgirl, 5, Levels.LevelTypes.Modded);

            //地雷
            Item dilei = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/dilei.asset");
            NetworkPrefabs.RegisterNetworkPrefab(dilei.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(dilei.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(dilei, 8, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(dilei, 8, Levels.LevelTypes.Modded);

            // The same load, network-register, fix-mixer and two-pool scrap sequence repeats for
            // each scrap item below. Adding an item means copying all five lines, because a prefab
            // that skips network registration cannot be synced.
            Item zhusheqi = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/zhusheqi.asset");
            NetworkPrefabs.RegisterNetworkPrefab(zhusheqi.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(zhusheqi.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(zhusheqi, 18, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(zhusheqi, 18, Levels.LevelTypes.Modded);
            //医疗箱
            Item yiliaoxiang = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/yiliaoxiang.asset");
            NetworkPrefabs.RegisterNetworkPrefab(yiliaoxiang.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(yiliaoxiang.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(yiliaoxiang, 8, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(yiliaoxiang, 8, Levels.LevelTypes.Modded);
            //炮台
            Item paotai = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/paotai.asset");
            NetworkPrefabs.RegisterNetworkPrefab(paotai.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(paotai.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(paotai, 8, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(paotai, 8, Levels.LevelTypes.Modded);
            //VRChat
            Item VRChat = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/VRChat Credit.asset");
            NetworkPrefabs.RegisterNetworkPrefab(VRChat.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(VRChat.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(VRChat, 8, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(VRChat, 8, Levels.LevelTypes.Modded);
            //帕鲁
            Item PalWorldSphere = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/PalWorldSphere.asset");
            NetworkPrefabs.RegisterNetworkPrefab(PalWorldSphere.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(PalWorldSphere.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(PalWorldSphere, 8, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(PalWorldSphere, 8, Levels.LevelTypes.Modded);
            //Minecraft
            Item MinecraftWood = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/MinecraftWood.asset");
            NetworkPrefabs.RegisterNetworkPrefab(MinecraftWood.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(MinecraftWood.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(MinecraftWood, 8, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(MinecraftWood, 8, Levels.LevelTypes.Modded);
            // Several items in this run have no comment header. They follow the same steps with
            // weight 8.
            Item MinecraftRock = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/MinecraftRock.asset");
            NetworkPrefabs.RegisterNetworkPrefab(MinecraftRock.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(MinecraftRock.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(MinecraftRock, 8, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(MinecraftRock, 8, Levels.LevelTypes.Modded);
            Item MinecraftPlank = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/MinecraftPlank.asset");
            NetworkPrefabs.RegisterNetworkPrefab(MinecraftPlank.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(MinecraftPlank.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(MinecraftPlank, 8, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(MinecraftPlank, 8, Levels.LevelTypes.Modded);
            Item MinecraftGlass = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/MinecraftGlass.asset");
            NetworkPrefabs.RegisterNetworkPrefab(MinecraftGlass.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(MinecraftGlass.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(MinecraftGlass, 8, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(MinecraftGlass, 8, Levels.LevelTypes.Modded);
            Item MinecraftCraftingTable = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/MinecraftCraftingTable.asset");
            NetworkPrefabs.RegisterNetworkPrefab(MinecraftCraftingTable.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(MinecraftCraftingTable.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(MinecraftCraftingTable, 8, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(MinecraftCraftingTable, 8, Levels.LevelTypes.Modded);
            Item MinecraftDirt = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/MinecraftDirt.asset");
            NetworkPrefabs.RegisterNetworkPrefab(MinecraftDirt.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(MinecraftDirt.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(MinecraftDirt, 8, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(MinecraftDirt, 8, Levels.LevelTypes.Modded);
            Item yegujirouchuan = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/yegujirouchuan.asset");
            NetworkPrefabs.RegisterNetworkPrefab(yegujirouchuan.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(yegujirouchuan.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(yegujirouchuan, 8, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(yegujirouchuan, 8, Levels.LevelTypes.Modded);
            //原神KFC
            Item yuanshengkfc = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/yuanshengkfc.asset");
            NetworkPrefabs.RegisterNetworkPrefab(yuanshengkfc.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(yuanshengkfc.spawnPrefab);
            // Weight 7 sits just below the common 8, so this item and the next one are slightly
            // rarer than most others.
            LethalLib.Modules.Items.RegisterScrap(yuanshengkfc, 7, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(yuanshengkfc, 7, Levels.LevelTypes.Modded);
            //星铁KFC
            Item xingtiekfc = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/xingtiekfc.asset");
            NetworkPrefabs.RegisterNetworkPrefab(xingtiekfc.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(xingtiekfc.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(xingtiekfc, 7, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(xingtiekfc, 7, Levels.LevelTypes.Modded);
            Item meiohaopshiguan = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/meiohaopshiguang.asset");
            NetworkPrefabs.RegisterNetworkPrefab(meiohaopshiguan.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(meiohaopshiguan.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(meiohaopshiguan, 9, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(meiohaopshiguan, 9, Levels.LevelTypes.Modded);
            Item maomaokuaidibox = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/maomaokuaidibox.asset");
            NetworkPrefabs.RegisterNetworkPrefab(maomaokuaidibox.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(maomaokuaidibox.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(maomaokuaidibox, 9, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(maomaokuaidibox, 9, Levels.LevelTypes.Modded);
            //布洛芬
            Item buluojifen = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/buluojifen.asset");
            NetworkPrefabs.RegisterNetworkPrefab(buluojifen.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(buluojifen.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(buluojifen, 9, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(buluojifen, 9, Levels.LevelTypes.Modded);
            //原石
            Item ysyuanshi = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/ysyuanshi.asset");
            NetworkPrefabs.RegisterNetworkPrefab(ysyuanshi.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(ysyuanshi.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(ysyuanshi, 5, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(ysyuanshi, 5, Levels.LevelTypes.Modded);
            Item ysmora = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/ysmora.asset");
            NetworkPrefabs.RegisterNetworkPrefab(ysmora.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(ysmora.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(ysmora, 10, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(ysmora, 10, Levels.LevelTypes.Modded);
            Item yspaimenggaotan = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/Item/yspaimenggauntou.asset");
            NetworkPrefabs.RegisterNetworkPrefab(yspaimenggaotan.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(yspaimenggaotan.spawnPrefab);
            LethalLib.Modules.Items.RegisterScrap(yspaimenggaotan, 10, Levels.LevelTypes.Vanilla);
            LethalLib.Modules.Items.RegisterScrap(yspaimenggaotan, 10, Levels.LevelTypes.Modded);
            // This asset comes from the shop folder of the bundle. It is not registered as scrap,
            // so it does not spawn on moons and can only be obtained by buying it.
            Item ysxiezhaihuang = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/shop/ysxiezhuhaihuang.asset");
            NetworkPrefabs.RegisterNetworkPrefab(ysxiezhaihuang.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(ysxiezhaihuang.spawnPrefab);

            // A new TerminalNode is created at runtime rather than loaded from the bundle. It is
            // passed as the item-info node, so it supplies the text the terminal shows about this
            // item.
            TerminalNode node1 = ScriptableObject.CreateInstance<TerminalNode>();
            // The two null arguments leave the buy nodes to LethalLib's defaults. The final
            // argument sets the purchase price to 60.
            LethalLib.Modules.Items.RegisterShopItem(ysxiezhaihuang, null, null, node1, 60);
            // These fields are set on the same node object that was passed in above. The
            // assignment comes after registration, but the node is still the instance LethalLib
            // holds. clearPreviousText clears what the terminal was showing before this text is
            // displayed.
            node1.clearPreviousText = true;
            // The text ends with two newlines, which leave blank space below it in the terminal
            // output.
            node1.displayText = $"咸鱼\n\n";
            //小卖部雾切
            Item yswuqiewuqi = bundle.LoadAsset<Item>($"Assets/LethalCompany/Mods/norlerix/shop/yswuqiewuqi.asset");
            NetworkPrefabs.RegisterNetworkPrefab(yswuqiewuqi.spawnPrefab);
            LethalLib.Modules.Utilities.FixMixerGroups(yswuqiewuqi.spawnPrefab);

            // A separate node is created for the second shop item. Sharing node1 would make both
            // items show the same info text.
            TerminalNode node2 = ScriptableObject.CreateInstance<TerminalNode>();
            LethalLib.Modules.Items.RegisterShopItem(yswuqiewuqi, null, null, node2, 60);
            node2.clearPreviousText = true;
            node2.displayText = $"雾切\n\n";
            // The bundle stores an UnlockableItemDef wrapper, and only its unlockable field is
            // kept. If the asset is missing, the access to .unlockable throws here.
            UnlockableItem protv = bundle.LoadAsset<UnlockableItemDef>($"Assets/LethalCompany/Mods/norlerix/Unlock/TV/protv.asset").unlockable;
            int itemCost = 150;

            // For unlockables the networked object is prefabObject rather than an item's
            // spawnPrefab, so that is what gets registered and has its mixer groups fixed.
            NetworkPrefabs.RegisterNetworkPrefab(protv.prefabObject);
            LethalLib.Modules.Utilities.FixMixerGroups(protv.prefabObject);
            // Passes StoreType.None rather than a store category, along with the cost of 150.
            LethalLib.Modules.Unlockables.RegisterUnlockable(protv, itemCost, StoreType.None);


        }


    }

}
