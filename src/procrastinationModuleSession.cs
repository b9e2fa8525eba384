/*
 * Empty session type, registered through the module's SessionType.
 */
using Celeste.Mod;

namespace Celeste.Mod.procrastination;

public class procrastinationModuleSession : EverestModuleSession
{
}
