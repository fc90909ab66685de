// Stand-in for the game Celeste: only what is called.
using System;
using Microsoft.Xna.Framework;
using Monocle;

namespace Celeste;

public record EntityID(string Level, int ID);
public record EntityData(string Name, int ID, Vector2 Position);
public record LevelData(string Name);

public class AreaKey { public string SID; public string GetSID() => SID; }
public class Session { public AreaKey Area = new(); }
public class Level : Scene { public Session Session = new(); }

public class Wiggler : Component;
public class Leader : Component;

public class Follower : Component {
    public Leader Leader;
    public bool MoveTowardsLeader = true;
    public Action OnLoseLeader;
}

public class Strawberry : Entity {
    public Follower Follower = new();
    public bool Golden;
    public bool ReturnHomeWhenLost = true;
    protected bool collected;
    protected Sprite sprite;
    protected Wiggler wiggler = new(), rotateWiggler = new();
    protected Vector2 start;

    public Strawberry(EntityData data, Vector2 offset, EntityID gid) {
        Position = start = data.Position + offset;
        Add(Follower);
    }

    /// <summary>
    /// Here only the sprite and two wigglers are added; the game's Strawberry also calls base.Added
    /// and sets up more.
    /// </summary>
    public override void Added(Scene scene) {
        Add(sprite = GFX.SpriteBank.Create("goldberry"));
        Add(wiggler);
        Add(rotateWiggler);
    }

    public void OnCollect() {
        collected = true;
        sprite.Play("collect");
    }
}
