/*
 * Checks through the stubs that the plugin scales gained money by its percent setting until
 * destroyed, and turns on the watermark only when that plugin's GUID is registered.
 */
using AddWatermark;
using BepInEx.Bootstrap;
using DoubleMoney;
using LBoL.Core;
using UnityEngine;
using Xunit;

public class PluginTests
{
    [Theory]
    [InlineData(200, 20)]
    [InlineData(150, 15)]
    [InlineData(-5, 0)]
    [InlineData(200000, 10000)]
    public void GainedMoneyIsScaledUntilThePluginIsDestroyed(int percent, int expected)
    {
        var plugin = new GameObject().AddComponent<BepinexPlugin>();
        BepinexPlugin.MoneyMultiplier.Value = percent;
        var run = new GameRunController();
        run.InternalGainMoney(10);
        // 10 at 200 percent gives 20, while the -5 and 200000 rows expect 0 and 10000.
        Assert.Equal(expected, run.Money);
        Object.Destroy(plugin);
        run.InternalGainMoney(10);
        Assert.Equal(expected + 10, run.Money);
    }

    [Fact]
    public void WatermarkIsActivatedOnlyWhenItsPluginIsLoaded()
    {
        // Activated and PluginInfos are static, so state from earlier runs carries over.
        API.Activated = false;
        Object.Destroy(new GameObject().AddComponent<BepinexPlugin>());
        Assert.False(API.Activated);
        Chainloader.PluginInfos["neo.lbol.tools.watermark"] = new BepInEx.PluginInfo();
        Object.Destroy(new GameObject().AddComponent<BepinexPlugin>());
        Assert.True(API.Activated);
    }
}
