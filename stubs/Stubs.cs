// Stand-ins for BepInEx, Unity, the game, the watermark plugin and HarmonyX's UnpatchSelf: members that the plugin calls only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace HarmonyLib
{
    public static class HarmonyExtensions
    {
        public static void UnpatchSelf(this Harmony harmony) => harmony.UnpatchAll(harmony.Id);
    }
}

namespace BepInEx
{
    public class BepInPlugin(string guid, string name, string version) : Attribute
    {
        public string GUID => guid;
    }

    public class BepInDependency(string guid, BepInDependency.DependencyFlags flags) : Attribute
    {
        public enum DependencyFlags { SoftDependency }
    }

    public class BepInProcess(string processName) : Attribute
    {
    }

    public class PluginInfo
    {
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// Never assigned, so it stays null here, unlike BepInEx, which gives each plugin a log
        /// source named after it.
        /// </summary>
        protected Logging.ManualLogSource Logger { get; }
        /// <summary>
        /// Builds a new ConfigFile on each access, unlike BepInEx, which keeps one per plugin.
        /// </summary>
        protected Configuration.ConfigFile Config => new(Path.Combine("BepInEx", "config", GetType().GetCustomAttribute<BepInPlugin>().GUID + ".cfg"));
    }
}

namespace BepInEx.Bootstrap
{
    public static class Chainloader
    {
        public static Dictionary<string, PluginInfo> PluginInfos { get; } = new();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
    }
}

namespace BepInEx.Configuration
{
    public class ConfigDefinition(string section, string key)
    {
        public string Key => key;
    }

    public class ConfigDescription(string description, object acceptableValues)
    {
    }

    public class ConfigEntry<T>
    {
        public T Value { get; set; }
    }

    public class ConfigFile(string path)
    {
        public ConfigEntry<T> Bind<T>(ConfigDefinition definition, T defaultValue, ConfigDescription description)
        {
            var line = (File.Exists(path) ? File.ReadAllLines(path) : [])
                .Select(l => l.Split('=', 2)).FirstOrDefault(p => p.Length == 2 && p[0].Trim() == definition.Key);
            return new() { Value = line == null ? defaultValue : (T)Convert.ChangeType(line[1].Trim(), typeof(T)) };
        }
    }
}

namespace UnityEngine
{
    public enum HideFlags { HideAndDontSave }

    public class Object
    {
        public HideFlags hideFlags;

        public static void DontDestroyOnLoad(Object target) { }

        /// <summary>
        /// Runs OnDestroy at once, whereas Unity defers destruction to the end of the frame.
        /// </summary>
        public static void Destroy(Object obj) => obj.Call("OnDestroy");

        internal void Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject;
    }

    public class GameObject : Object
    {
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            component.Call("Awake");
            return component;
        }
    }
}

namespace LBoL.Core
{
    public class GameRunController
    {
        public int Money;

        public void InternalGainMoney(int money) { Money += money; }
    }
}

namespace LBoL.Base.Extensions
{
    public static class MathExtensions
    {
        public static int RoundToInt(this float value) => (int)Math.Round(value);
    }
}

namespace AddWatermark
{
    public static class API
    {
        public static bool Activated;

        public static void ActivateWatermark() { Activated = true; }
    }
}
