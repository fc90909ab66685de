// Stand-in for Monocle, the game's engine: only what is called.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Monocle;

public class TrackedAsAttribute : Attribute { public TrackedAsAttribute(Type type) { } }

/// <summary>
/// Fixed at one sixtieth of a second here; in Monocle it is set every frame from elapsed time.
/// </summary>
public static class Engine { public static float DeltaTime => 1f / 60f; }

public class Scene {
    public List<Entity> Entities = [];

    public void Add(Entity entity) {
        Entities.Add(entity);
        entity.Added(this);
    }
}

public class Component { public Entity Entity; }

public class Entity {
    public Vector2 Position;
    public List<Component> Components = [];

    public virtual void Added(Scene scene) { }
    /// <summary>
    /// Does nothing here; Monocle's Entity.Update also updates the entity's components.
    /// </summary>
    public virtual void Update() { }

    public void Add(Component component) {
        component.Entity = this;
        Components.Add(component);
    }

    public void Remove(Component component) => Components.Remove(component);
}

public static class Alarm {
    // Runs at once: the game would wait that long first.
    public static void Set(Entity entity, float duration, Action onComplete) => onComplete();
}

public class MTexture;

public class Sprite : Component {
    public record Animation(float Delay, string Goto, MTexture[] Frames);

    public Vector2 Position;
    public Vector2 Scale = Vector2.One;
    public Dictionary<string, Animation> animations = [];
    public Action<string> OnFrameChange;
    public string CurrentAnimationID;

    public void Add(string id, float delay, string into, params MTexture[] frames) => animations[id] = new(delay, into, frames);

    public void Play(string id) {
        CurrentAnimationID = id;
        OnFrameChange?.Invoke(id);
    }
}

public class SpriteBank {
    // Blank textures in place of the game's art.
    public Sprite Create(string id) {
        Sprite sprite = new();
        sprite.Add("flyup", 0.1f, null, new MTexture());
        sprite.Add("hoverStressed", 0.1f, null, new MTexture());
        return sprite;
    }
}

public static class GFX { public static SpriteBank SpriteBank = new(); }
