using Celeste;
using Celeste.Mod;
using Celeste.Mod.procrastination;
using Celeste.Mod.procrastination.Triggers;
using Microsoft.Xna.Framework;
using MonoMod.ModInterop;
using System;
using System.IO;
using Xunit;

namespace procrastination.Tests;

public class ModTests {
    [Fact]
    public void LoadRegistersTriggerForInteropAndLogsLoaded() {
        var output = new StringWriter();
        // Logger writes to Console, so redirecting Console captures the line asserted below.
        Console.SetOut(output);
        var module = new procrastinationModule();
        module._Settings = (EverestModuleSettings) Activator.CreateInstance(module.SettingsType);
        module._Session = (EverestModuleSession) Activator.CreateInstance(module.SessionType);
        module._SaveData = (EverestModuleSaveData) Activator.CreateInstance(module.SaveDataType);

        module.Load();

        Assert.Contains(typeof(ReloadLevelTeleportTrigger), ModInteropManager.Registered);
        Assert.Contains("[procrastinationModule] Loaded", output.ToString());
    }

    /// <summary>
    /// The cases expect one reload with an empty flag. They expect none when flag "f" is not set,
    /// and one once it is set.
    /// </summary>
    [Theory]
    [InlineData("", null, 1)]
    [InlineData("f", null, 0)]
    [InlineData("f", "f", 1)]
    public void EnteringReloadsUnlessTheFlagIsUnset(string teleportFlag, string setFlag, int reloads) {
        var (level, player) = Wake(teleportFlag, new Vector2(60, 100));
        if (setFlag != null) level.Session.Flags.Add(setFlag);
        // ReloadsAsked is static and never reset, so reloads from other tests remain in it. Only
        // the difference is checked.
        int before = AssetReloadHelper.ReloadsAsked;

        // Moving from (60, 100) to (100, 100) takes the player's box from outside the trigger's 80
        // to 120 square to inside it.
        player.Position = new Vector2(100, 100);
        level.Update();

        Assert.Equal(reloads, AssetReloadHelper.ReloadsAsked - before);
        Assert.Equal("a", level.Session.Level);
    }

    [Fact]
    public void EnteringAfterTheReloadMovesToTheRoom() {
        // Unlike the theory above, the player is woken already inside the trigger. Triggered
        // starts false, so this Update still enters it.
        var (level, player) = Wake("", new Vector2(100, 100));
        level.Paused = true;
        level.Wipe = new ScreenWipe();
        int before = AssetReloadHelper.ReloadsAsked;

        level.Update();

        Assert.Equal(before, AssetReloadHelper.ReloadsAsked);
        Assert.Equal("b", level.Session.Level);
        Assert.False(level.Session.FirstLevel);
        // Room "b"'s corner (1000, 500) plus the player's (100, 100) and the camera's (20, 10)
        // from room "a" give these expected values.
        Assert.Equal(new Vector2(1100, 600), player.Position);
        Assert.Equal(new Vector2(1020, 510), level.Camera.Position);
        Assert.Equal(Facings.Left, player.Facing);
        Assert.True(level.Wipe.Cancelled);
        Assert.False(level.Paused);
        Assert.Same(level, player.Scene);
    }

    /// <summary>A level in room "a" with the trigger at (80, 80), 40 by 40, woken with the player at the given place.</summary>
    private static (Level, Player) Wake(string teleportFlag, Vector2 playerPosition) {
        var session = new Session { Level = "a" };
        session.Rooms["a"] = new Rectangle(0, 0, 320, 180);
        session.Rooms["b"] = new Rectangle(1000, 500, 320, 180);
        var data = new EntityData { Position = new Vector2(80, 80), Width = 40, Height = 40 };
        data.Values["room_name"] = "b";
        data.Values["teleport_flag"] = teleportFlag;
        var level = new Level { Session = session };
        // Room "a" has its corner at (0, 0), so the camera sits 20 by 10 from that corner.
        level.Camera.Position = new Vector2(20, 10);
        var player = new Player(playerPosition) { Facing = Facings.Left };
        level.Add(new ReloadLevelTeleportTrigger(data, level.LevelOffset));
        level.Add(player);
        level.Awake();
        return (level, player);
    }
}
