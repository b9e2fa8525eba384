using Celeste.Mod.Entities;
using Microsoft.Xna.Framework;
using Monocle;
using MonoMod.ModInterop;

namespace Celeste.Mod.procrastination.Triggers;

/// <summary>
/// The ID must match the entity name used in level data, or Everest will not create this trigger
/// from maps.
/// </summary>
[CustomEntity("procrastination/ReloadLevelTeleportTrigger")]
public sealed class ReloadLevelTeleportTrigger : Trigger {
    public ReloadLevelTeleportTrigger(EntityData data, Vector2 offset) : base(data, offset)
    {
    }

    public override void Awake(Scene scene)
    {
        base.Awake(scene);
    }

    /// <summary>
    /// Only the base trigger behaviour runs on entry; no reload or teleport happens here.
    /// </summary>
    public override void OnEnter(Player player)
    {
        base.OnEnter(player);
    }
}
