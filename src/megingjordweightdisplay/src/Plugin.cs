/*
 * A BepInEx plugin applies Harmony patches when it loads and removes them when it is destroyed.
 * Its one patch runs after the Hud updates its status effect icons. It looks up the equip status
 * effect of the "BeltStrength" item prefab, then rewrites the time text of each visible matching
 * icon to show current inventory weight over max carry weight. Effect i is paired with icon i by
 * index.
 */
using System.Collections.Generic;
using System.Globalization;
using BepInEx;
using HarmonyLib;
using TMPro;
using UnityEngine;

namespace MegingjordWeightDisplay
{
    [BepInPlugin(PluginId, "Megingjord Weight Display", "1.0.0")]
    public sealed class Plugin : BaseUnityPlugin
    {
        public const string PluginId = "local.megingjordweightdisplay";
        private Harmony harmony;

        private void Awake()
        {
            harmony = new Harmony(PluginId);
            // PatchAll picks up the nested WeightLabel class through its HarmonyPatch attribute.
            harmony.PatchAll(typeof(Plugin).Assembly);
        }

        private void OnDestroy()
        {
            if (harmony != null)
            {
                harmony.UnpatchSelf();
            }
        }

        [HarmonyPatch(typeof(Hud), "UpdateStatusEffects")]
        private static class WeightLabel
        {
            /// <summary>
            /// Harmony fills __0 with the first argument of UpdateStatusEffects and
            /// ___m_statusEffects with the Hud field of that name.
            /// </summary>
            private static void Postfix(List<StatusEffect> __0, List<RectTransform> ___m_statusEffects)
            {
                Player player = Player.m_localPlayer;
                if (player == null || ObjectDB.instance == null)
                {
                    return;
                }

                GameObject prefab = ObjectDB.instance.GetItemPrefab("BeltStrength");
                ItemDrop item = prefab == null ? null : prefab.GetComponent<ItemDrop>();
                if (item == null)
                {
                    return;
                }

                StatusEffect megingjordEffect = item.m_itemData.m_shared.m_equipStatusEffect;
                if (megingjordEffect == null)
                {
                    return;
                }

                // Stopping at the shorter list keeps i valid in both lists.
                for (int i = 0; i < __0.Count && i < ___m_statusEffects.Count; i++)
                {
                    StatusEffect status = __0[i];
                    if (status == null || status.m_hidden)
                    {
                        continue;
                    }

                    // Effects are matched by name hash, not by reference.
                    if (status.NameHash() != megingjordEffect.NameHash())
                    {
                        continue;
                    }

                    RectTransform icon = ___m_statusEffects[i];
                    Transform timeTransform = icon == null ? null : icon.Find("TimeText");
                    TMP_Text text = timeTransform == null ? null : timeTransform.GetComponent<TMP_Text>();
                    if (text == null)
                    {
                        continue;
                    }

                    // Both values round up, so a weight of 301.2 with a max of 300 shows
                    // "302/300".
                    int current = Mathf.CeilToInt(player.GetInventory().GetTotalWeight());
                    int max = Mathf.CeilToInt(player.GetMaxCarryWeight());
                    text.text = current.ToString(CultureInfo.InvariantCulture) + "/" +
                        max.ToString(CultureInfo.InvariantCulture);
                    // The text is switched on even if the Hud had hidden it.
                    text.gameObject.SetActive(true);
                }
            }
        }
    }
}
