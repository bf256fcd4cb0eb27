/*
 * Checks the bundle pool's three static maps: named bundles, and the bundle records kept for game
 * objects and for assets. The tests cover when ClearUnuseAsset releases a bundle's asset, what
 * Release empties, how duplicate and unknown names are handled, and add, find, get and remove for
 * the object maps. Since the maps are static, every test starts by clearing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using com.ixrinia.plugin.res.loader.bundle;
using Xunit;

public class BundlePoolTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this constructor clears the shared maps before
    /// every test. The assembly-wide no-parallel setting in DragRelayTests keeps two tests from
    /// touching them at once.
    /// </summary>
    public BundlePoolTests()
    {
        BundlePool.m_vBundleDataDic.Clear();
        BundlePool.m_vGameObjBundleDataDic.Clear();
        BundlePool.m_vAssetObjectBundleDataDic.Clear();
    }

    /// <summary>
    /// Each bundle gets its own asset object, so Same and Null checks can tell the bundles apart.
    /// </summary>
    static BundleData Bundle()
    {
        BundleData bundle = new BundleData();
        bundle.Asset = new UnityEngine.Object();
        return bundle;
    }

    [Fact]
    public void ClearUnuseAssetReleasesOnlyUntrackedAssetsAndReleaseEmptiesTheBundles()
    {
        BundleData hero = Bundle();
        BundleData atlas = Bundle();
        UnityEngine.Object heroAsset = hero.Asset;
        BundlePool.AddBundleData("hero", hero);
        BundlePool.AddBundleData("atlas", atlas);
        // Only hero's asset is tracked, so ClearUnuseAsset is expected to keep it and null out
        // atlas's.
        BundlePool.AddObjectBundleDataByAsset(heroAsset, new ObjectBundleData());
        // This entry names no asset; it stays after Release, which shows Release leaves the object
        // maps alone.
        BundlePool.AddObjectBundleDataGameObj(new GameObject("Hero"), new ObjectBundleData());
        BundlePool.ClearUnuseAsset();
        Assert.Same(heroAsset, hero.Asset);
        Assert.Null(atlas.Asset);
        BundlePool.Release();
        Assert.Empty(BundlePool.m_vBundleDataDic);
        Assert.Single(BundlePool.m_vGameObjBundleDataDic);
        Assert.Single(BundlePool.m_vAssetObjectBundleDataDic);
    }

    [Fact]
    public void NameRules()
    {
        BundleData first = Bundle();
        BundlePool.AddBundleData("hero", first);
        // A second bundle under the same name neither throws nor replaces the first.
        BundlePool.AddBundleData("hero", Bundle());
        Assert.Same(first, BundlePool.GetBundleData("hero"));
        // An unknown name throws on GetBundleData, where the object-map getters below return null.
        Assert.Throws<KeyNotFoundException>(() => BundlePool.GetBundleData("missing"));

        // The stub Debug.LogError writes to Console.Error, so the error stream is captured and
        // restored before any assert can fail.
        TextWriter console = Console.Error;
        StringWriter logged = new StringWriter();
        Console.SetError(logged);
        BundlePool.RemoveBundleData("missing");
        Console.SetError(console);
        Assert.Contains("[ResMgr] Cann't find bundle from pool ,bundleName missing", logged.ToString());
        Assert.True(BundlePool.ContainBundleData("hero"));
        Assert.Single(BundlePool.m_vBundleDataDic);
    }

    [Fact]
    public void ObjectMaps()
    {
        GameObject hero = new GameObject("Hero");
        ObjectBundleData fromHero = new ObjectBundleData();
        BundlePool.AddObjectBundleDataGameObj(hero, fromHero);
        Assert.True(BundlePool.FindGameObjBundleDataByGameObj(hero));
        Assert.Same(fromHero, BundlePool.GetObjectBundleDataByGameObj(hero));
        // Adding the same game object a second time is expected to throw ArgumentException.
        Assert.Throws<ArgumentException>(() => BundlePool.AddObjectBundleDataGameObj(hero, fromHero));
        BundlePool.RemoveObjectBundleDataByGameObj(hero);
        Assert.False(BundlePool.FindGameObjBundleDataByGameObj(hero));
        Assert.Null(BundlePool.GetObjectBundleDataByGameObj(hero));

        UnityEngine.Object asset = new UnityEngine.Object();
        BundlePool.AddObjectBundleDataByAsset(asset, fromHero);
        Assert.Same(fromHero, BundlePool.GetObjectBundleDataByAsset(asset));
        BundlePool.RemoveObjectBundleDataByAsset(asset);
        Assert.Null(BundlePool.GetObjectBundleDataByAsset(asset));
    }
}
