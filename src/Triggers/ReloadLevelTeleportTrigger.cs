/*
 * Trigger that reloads a level when the player enters it. Awake records whether a tracked player
 * already overlaps the trigger. If one did, entering swaps the session to the room named by
 * room_name at the end of the frame, keeping the same Player, its relative position, the camera
 * and facing. Otherwise entering reloads the level through AssetReloadHelper, gated by
 * teleport_flag when one is set.
 */
using Celeste;
using Celeste.Mod.Entities;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using System.Linq;

namespace Celeste.Mod.procrastination.Triggers;

[CustomEntity("procrastination/ReloadLevelTeleportTrigger")]
public sealed class ReloadLevelTeleportTrigger : Trigger {
    private readonly string room_name;
    private readonly string teleport_flag;
    private readonly bool requires_flag;

    /// <summary>
    /// True only when a player overlapped the collider at Awake; it picks the room-swap branch in
    /// OnEnter.
    /// </summary>
    private bool reloaded;

    public ReloadLevelTeleportTrigger(EntityData data, Vector2 offset) : base(data, offset) {
        room_name = data.Attr("room_name");
        teleport_flag = data.Attr("teleport_flag");
        // An empty teleport_flag disables the flag check in OnEnter.
        requires_flag = teleport_flag != "";
    }

    public override void Awake(Monocle.Scene scene) {
        base.Awake(scene);

        if (scene is not Level level) return;

        reloaded = false;

        foreach (var player in level.Tracker.GetEntities<Player>().Cast<Player>()) {
            if (player.Collider.Collide(Collider)) {
                reloaded = true;
            }
        }
    }

    public override void OnEnter(Player player) {
        base.OnEnter(player);

        if (reloaded) {
            // reload the specified room

            var level = player.level;

            // The swap is deferred to the level's end-of-frame callback rather than done inside
            // OnEnter.
            level.OnEndOfFrame += () => {
                var levelOffset = level.LevelOffset;
                // Positions are stored relative to the old LevelOffset and re-added to the new
                // one. For example, a player at (1050, 200) with offset (1000, 0) gives (50, 200),
                // which becomes (2050, 200) under a new offset of (2000, 0).
                var playerLevelOffset = player.Position - level.LevelOffset;
                var cameraLevelOffset = level.Camera.Position - level.LevelOffset;
                var facing = player.Facing;

                level.Paused = false;
                level.wasPausedTimer = 0;
                level.unpauseTimer = 0;

                // The same Player instance is removed before the unload and re-added after the
                // load.
                level.Remove(player);

                level.UnloadLevel();
                level.Session.Level = room_name;
                level.Session.RespawnPoint = level.GetSpawnPoint(new Vector2(level.Bounds.Left, level.Bounds.Top));
                level.Session.FirstLevel = false;
                level.LoadLevel(Player.IntroTypes.Transition);

                level.Camera.Position = level.LevelOffset + cameraLevelOffset;
                level.Add(player);
                player.Position = level.LevelOffset + playerLevelOffset;
                player.Facing = facing;
                // The hair is shifted by the offset difference so it follows the moved player.
                player.Hair.MoveHairBy(level.LevelOffset - levelOffset);
                level.Wipe?.Cancel();
            };

        } else {
            // Returns only when a flag is required and it is not set in the session.
            if (SceneAs<Level>()?.Session.GetFlag(teleport_flag) != true && requires_flag) return;

            AssetReloadHelper.ReloadLevel();
        }
    }
}
