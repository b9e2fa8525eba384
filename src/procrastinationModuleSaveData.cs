/*
 * Empty save-data type, registered through the module's SaveDataType.
 */
using Celeste.Mod;

namespace Celeste.Mod.procrastination;

public class procrastinationModuleSaveData : EverestModuleSaveData
{
}
