using Celeste.Mod.procrastination.Triggers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using MonoMod.ModInterop;
using System;

namespace Celeste.Mod.procrastination;

public class procrastinationModule : EverestModule {
    public static procrastinationModule Instance { get; private set; }

    public override Type SettingsType => typeof(procrastinationModuleSettings);
    public static procrastinationModuleSettings Settings => (procrastinationModuleSettings) Instance._Settings;

    public override Type SessionType => typeof(procrastinationModuleSession);
    public static procrastinationModuleSession Session => (procrastinationModuleSession) Instance._Session;

    public override Type SaveDataType => typeof(procrastinationModuleSaveData);
    public static procrastinationModuleSaveData SaveData => (procrastinationModuleSaveData) Instance._SaveData;
    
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
