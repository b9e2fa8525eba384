// Stand-in for the engine's Monocle types that the mod calls; plain, not the engine.
using Microsoft.Xna.Framework;

namespace Monocle;

public class Scene {
    public Tracker Tracker { get; } = new();
    public event Action OnEndOfFrame;

    public void Add(Entity entity) {
        entity.Scene = this;
        Tracker.Entities.Add(entity);
    }

    public void Remove(Entity entity) {
        entity.Scene = null;
        Tracker.Entities.Remove(entity);
    }

    /// <summary>Wakes each entity, as the engine does once a scene begins.</summary>
    public void Awake() {
        foreach (var entity in Tracker.Entities.ToList()) entity.Awake(this);
    }

    /// <summary>One frame: the end-of-frame actions run once and are cleared.</summary>
    public virtual void Update() {
        var actions = OnEndOfFrame;
        OnEndOfFrame = null;
        actions?.Invoke();
    }
}

public class Tracker {
    public readonly List<Entity> Entities = new();

    public List<Entity> GetEntities<T>() where T : Entity => Entities.Where(entity => entity is T).ToList();
}

public class Entity {
    public Vector2 Position;
    public Collider Collider;
    public Scene Scene;

    public T SceneAs<T>() where T : Scene => Scene as T;

    public virtual void Awake(Scene scene) {
    }
}

/// <summary>A box of a size at an offset from its entity's Position.</summary>
public class Collider {
    private readonly Entity entity;
    private readonly Vector2 size, offset;

    public Collider(Entity entity, Vector2 size, Vector2 offset) {
        this.entity = entity;
        this.size = size;
        this.offset = offset;
    }

    private Vector2 TopLeft => entity.Position + offset;

    public bool Collide(Collider other) {
        Vector2 min = TopLeft, max = TopLeft + size, otherMin = other.TopLeft, otherMax = other.TopLeft + other.size;
        return min.X < otherMax.X && otherMin.X < max.X && min.Y < otherMax.Y && otherMin.Y < max.Y;
    }
}

public class Camera {
    public Vector2 Position;
}
