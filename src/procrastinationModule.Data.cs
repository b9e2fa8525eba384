/*
 * Registers the mod's settings, session and save-data types with Everest. Typed static accessors
 * cast the base module's stored instances to these types. The accessors dereference Instance, so
 * it must be assigned before they are read.
 */
using Celeste.Mod;
using System;

namespace Celeste.Mod.procrastination;

public partial class procrastinationModule : EverestModule
{
    public static procrastinationModule Instance { get; private set; }

    public override Type SettingsType => typeof(procrastinationModuleSettings);
    public static procrastinationModuleSettings Settings => (procrastinationModuleSettings)Instance._Settings;

    public override Type SessionType => typeof(procrastinationModuleSession);
    public static procrastinationModuleSession Session => (procrastinationModuleSession)Instance._Session;

    public override Type SaveDataType => typeof(procrastinationModuleSaveData);
    public static procrastinationModuleSaveData SaveData => (procrastinationModuleSaveData)Instance._SaveData;
}
