// Stand-in for the game's Celeste types that the mod calls; plain, not the game.
using Microsoft.Xna.Framework;
using Monocle;

namespace Celeste;

public class EntityData {
    public Vector2 Position;
    public int Width, Height;
    public readonly Dictionary<string, string> Values = new();

    public string Attr(string name) => Values.GetValueOrDefault(name, "");
}

public class Session {
    public string Level;
    public Vector2? RespawnPoint;
    public bool FirstLevel = true;
    public readonly HashSet<string> Flags = new();
    /// <summary>The map's rooms, name to bounds; the host fills them.</summary>
    public readonly Dictionary<string, Rectangle> Rooms = new();

    public bool GetFlag(string flag) => Flags.Contains(flag);
}

public class Level : Scene {
    public Session Session;
    public Camera Camera = new();
    public bool Paused;
    public float wasPausedTimer, unpauseTimer;
    public ScreenWipe Wipe;

    public Rectangle Bounds => Session.Rooms[Session.Level];
    public Vector2 LevelOffset => new(Bounds.Left, Bounds.Top);

    public void UnloadLevel() {
        foreach (var entity in Tracker.Entities.ToList()) Remove(entity);
    }

    public void LoadLevel(Player.IntroTypes playerIntro) {
    }

    /// <summary>The stand-in's rooms hold no spawns: the point handed in is the spawn.</summary>
    public Vector2 GetSpawnPoint(Vector2 from) => from;

    /// <summary>The player enters each trigger that it newly overlaps, then the frame ends.</summary>
    public override void Update() {
        foreach (var player in Tracker.GetEntities<Player>().Cast<Player>()) {
            foreach (var trigger in Tracker.GetEntities<Trigger>().Cast<Trigger>()) {
                bool inside = player.Collider.Collide(trigger.Collider);
                if (inside && !trigger.Triggered) trigger.OnEnter(player);
                trigger.Triggered = inside;
            }
        }
        base.Update();
    }
}

public class Trigger : Entity {
    public bool Triggered;

    public Trigger(EntityData data, Vector2 offset) {
        Position = data.Position + offset;
        Collider = new Collider(this, new Vector2(data.Width, data.Height), Vector2.Zero);
    }

    public virtual void OnEnter(Player player) {
    }
}

public enum Facings { Right = 1, Left = -1 }

public class Player : Entity {
    public enum IntroTypes { Transition }

    public Facings Facing;
    public PlayerHair Hair = new();

    public Player(Vector2 position) {
        Position = position;
        // 8 by 11, just above the feet.
        Collider = new Collider(this, new Vector2(8, 11), new Vector2(-4, -11));
    }

    public Level level => Scene as Level;
}

public class PlayerHair {
    public Vector2 Position;

    public void MoveHairBy(Vector2 amount) => Position += amount;
}

public class ScreenWipe {
    public bool Cancelled;

    public void Cancel() => Cancelled = true;
}
