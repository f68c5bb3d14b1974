// Stand-ins for Valheim, Unity, TextMeshPro, BepInEx and HarmonyX: only what the plugin calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class StatusEffect
{
    public string name;
    public bool m_hidden;
    public int NameHash() => name.GetHashCode();
}

public class ItemDrop : MonoBehaviour
{
    public ItemData m_itemData = new();
    public class ItemData { public SharedData m_shared = new(); }
    public class SharedData { public StatusEffect m_equipStatusEffect; }
}

public class ObjectDB
{
    public static ObjectDB instance = new();
    public GameObject m_belt = new ItemDrop { name = "BeltStrength", m_itemData = { m_shared = { m_equipStatusEffect = new() { name = "BeltStrength" } } } };
    public GameObject GetItemPrefab(string name) => m_belt.name == name ? m_belt : null;
}

public class Inventory
{
    public float m_totalWeight;
    public float GetTotalWeight() => m_totalWeight;
}

public class Player
{
    public static Player m_localPlayer = new();
    public Inventory m_inventory = new();
    public float m_maxCarryWeight;
    public Inventory GetInventory() => m_inventory;
    public float GetMaxCarryWeight() => m_maxCarryWeight;
}

public class Hud
{
    public List<RectTransform> m_statusEffects = new();

    public void UpdateStatusEffects(List<StatusEffect> statusEffects)
    {
        m_statusEffects.Clear();
        foreach (StatusEffect effect in statusEffects)
        {
            m_statusEffects.Add(new() { name = effect.name, children = { new TMPro.TMP_Text { name = "TimeText" } } });
        }
    }
}

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf;
        public GameObject gameObject => this;
        public T GetComponent<T>() => this is T component ? component : default;
        public void SetActive(bool value) => activeSelf = value;
        /// <summary>
        /// This invokes the named method on this object alone, and a missing name throws here,
        /// whereas Unity calls it on every script of the object and logs an error when there is no
        /// receiver.
        /// </summary>
        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
    }

    public class MonoBehaviour : GameObject { }

    public class Transform : GameObject
    {
        public List<Transform> children = new();
        /// <summary>
        /// This matches only a direct child's exact name, while Unity also accepts a
        /// slash-separated path down the hierarchy.
        /// </summary>
        public Transform Find(string name) => children.Find(child => child.name == name);
    }

    public class RectTransform : Transform { }

    public static class Mathf { public static int CeilToInt(float f) => (int)Math.Ceiling(f); }
}

namespace TMPro { public class TMP_Text : UnityEngine.Transform { public string text; } }

namespace BepInEx
{
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { }

    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }
}

namespace HarmonyLib
{
    public static class HarmonyXExtensions
    {
        public static void UnpatchSelf(this Harmony harmony) => harmony.UnpatchAll(harmony.Id);
    }
}
