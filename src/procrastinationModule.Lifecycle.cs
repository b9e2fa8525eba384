using Celeste.Mod.procrastination.Triggers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using MonoMod.ModInterop;
using System;

namespace Celeste.Mod.procrastination;

public partial class procrastinationModule : EverestModule {
    public procrastinationModule() {
        Instance = this;
#if DEBUG
        // debug builds use verbose logging
        Logger.SetLogLevel(nameof(procrastinationModule), LogLevel.Verbose);
#else
        // release builds use info logging to reduce spam in log files
        Logger.SetLogLevel(nameof(procrastinationModule), LogLevel.Info);
#endif
    }

    public override void Load() {
        typeof(ReloadLevelTeleportTrigger).ModInterop();
        Logger.Log(nameof(procrastinationModule), "Loaded");
    }

    public override void Unload() {
    }
}
