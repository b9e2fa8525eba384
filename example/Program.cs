// Plays the loader's and the game's part: loads the module, then lets a player enter the trigger,
// reloads the level when asked, and enters it again. Arguments: name=value attributes, +flag session flags.
using Celeste;
using Celeste.Mod;
using Celeste.Mod.procrastination;
using Celeste.Mod.procrastination.Triggers;
using Microsoft.Xna.Framework;
using System;

// Gives the module the settings, session and save data objects built from the types it reports,
// before Load runs.
var module = new procrastinationModule();
module._Settings = (EverestModuleSettings) Activator.CreateInstance(module.SettingsType);
module._Session = (EverestModuleSession) Activator.CreateInstance(module.SessionType);
module._SaveData = (EverestModuleSaveData) Activator.CreateInstance(module.SaveDataType);
module.Load();

var session = new Session { Level = "a" };
// Room "a" has its corner at the origin and room "b" has its corner at (1000, 500). So LevelOffset
// is (0, 0) in "a" and (1000, 500) in "b".
session.Rooms["a"] = new Rectangle(0, 0, 320, 180);
session.Rooms["b"] = new Rectangle(1000, 500, 320, 180);
var data = new EntityData { Position = new Vector2(80, 80), Width = 40, Height = 40 };
// Only an argument that splits into exactly two parts sets an attribute, so "x=y=z" sets x to
// "y=z". Arguments with neither '+' nor '=' are ignored.
foreach (var arg in args) {
    if (arg.StartsWith('+')) session.Flags.Add(arg[1..]);
    else if (arg.Split('=', 2) is [var name, var value]) data.Values[name] = value;
}

// The player's box at (60, 100) spans 56 to 64 by 89 to 100. This is clear of the trigger's 80 to
// 120 square.
var player = new Player(new Vector2(60, 100)) { Facing = Facings.Left };
var level = Wake(session, data, player);
// At (100, 100) the box spans 96 to 104 by 89 to 100, inside the trigger. The next Update
// therefore calls OnEnter.
player.Position = new Vector2(100, 100);
level.Update();
// A reload is played by building a fresh Level around the same session and player, then running
// one more frame in it.
if (AssetReloadHelper.ReloadsAsked > 0) {
    level = Wake(session, data, player);
    level.Update();
}
Console.WriteLine($"room {session.Level}, player at {player.Position} facing {player.Facing}, camera at {level.Camera.Position}, reloads asked: {AssetReloadHelper.ReloadsAsked}");

static Level Wake(Session session, EntityData data, Player player) {
    var level = new Level { Session = session };
    level.Camera.Position = level.LevelOffset + new Vector2(20, 10);
    level.Add(new ReloadLevelTeleportTrigger(data, level.LevelOffset));
    level.Add(player);
    level.Awake();
    return level;
}
