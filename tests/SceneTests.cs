using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using UnityEngine;
using Xunit;

public class SceneTests
{
    [Fact]
    public void SceneManagerOpensASceneFromTheTableAndStartsIt()
    {
        string dir = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "001_com", "Resources")))
        {
            dir = Path.GetDirectoryName(dir);
        }
        Resources.RootFolder = Path.Combine(dir, "001_com", "Resources");

        // The "Game" scene's root, built as the host builds it.
        GameObject root = (GameObject)UnityEngine.Object.Instantiate(Resources.BuildPrefab("UI Root", "SceneManager"));
        root.name = "UI Root";
        // The main city's bar (MainUI) reads the function table through the version controller the
        // Sync scene leaves alive: here one that knows only that table.
        VersionController versions = new GameObject("VersionController").AddComponent<VersionController>();
        typeof(VersionController).GetField("items", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(versions, new List<VersionController.VersionItem>
            { new VersionController.VersionItem { name = "Function", path_asset = "json/Function", path_sdcard = "Function.json" } });
        SceneManager manager = SceneManager.Instance;
        Assert.NotNull(manager);
        // The first frame opens the default scene: here the main city, as after entering the game
        // (this keeps the login screen and its connection out of the test).
        manager.defaultSceneId = SceneId.MainViewer;
        EngineLoop.Tick(0.1f);

        MainViewScript main = manager.getSceneViewer<MainViewScript>(SceneId.MainViewer);
        Assert.NotNull(main);
        Assert.Same(main, manager.loadScene(50102));
        Assert.Equal(50102, main.SceneId);
        Assert.Same(manager, main.SceneManager);
        Assert.Equal("Prefabs/MainViewScript", main.Config.Path);
        Assert.Same(root.transform, main.transform.parent);

        // Its Start (SceneViewer's, then the view's own) runs before its first update.
        EngineLoop.Tick(0.1f);
        Assert.Same(main, main.buildings.mainViewer);
        UnityEngine.Object.DestroyImmediate(root);
        UnityEngine.Object.DestroyImmediate(versions.gameObject);
    }
}
