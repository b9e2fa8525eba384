/*
 * Empty settings type, registered through the module's SettingsType.
 */
using Celeste.Mod;
using Microsoft.Xna.Framework;
using static Celeste.Mod.procrastination.procrastinationModule;

namespace Celeste.Mod.procrastination;

public class procrastinationModuleSettings : EverestModuleSettings
{
}
