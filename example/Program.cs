// Plays the host: loads the plugin as BepInEx and the game would, gains the money given and quits.
using System.Linq;
using BepInEx.Bootstrap;
using DoubleMoney;
using LBoL.Core;
using UnityEngine;

if (args.Contains("--watermark"))
{
    Chainloader.PluginInfos["neo.lbol.tools.watermark"] = new BepInEx.PluginInfo();
}
var plugin = new GameObject().AddComponent<BepinexPlugin>();
System.Console.WriteLine($"Watermark active: {AddWatermark.API.Activated}");
var run = new GameRunController();
foreach (var amount in args.Where(a => a != "--watermark").Select(int.Parse))
{
    run.InternalGainMoney(amount);
    System.Console.WriteLine($"Gained {amount}, money is {run.Money}");
}
Object.Destroy(plugin);
