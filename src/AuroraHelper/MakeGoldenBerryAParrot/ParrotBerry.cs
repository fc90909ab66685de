/*
 * A golden strawberry drawn as a bird. After the base strawberry is added, its own sprite is kept
 * as goldenberry, scaled to 0.75 and raised 5 pixels, and a bird sprite takes over as the main
 * sprite. The constructor fixes the berry as golden, makes it return home when lost, and stops the
 * follower from moving itself toward its leader.
 */
using Celeste.Mod.Entities;
using Microsoft.Xna.Framework;
using Monocle;

namespace Celeste.Mod.AuroraHelper.MakeGoldenBerryAParrot;

[RegisterStrawberry(false, false)]
[TrackedAs(typeof(Strawberry))]
partial class ParrotBerry : Strawberry {
    private Vector2 velocity;
    private float acceleration;
    private float maxHorizontalSpeed;
    private float maxVerticalUpwardsSpeed;
    private float maxVerticalDownwardsSpeed;
    private float slowDownDistance;
    private Sprite goldenberry;

    public ParrotBerry(EntityData data, Vector2 offset, EntityID gid) : base(data, offset, gid) {
        Golden = true;
        ReturnHomeWhenLost = true;
        Follower.MoveTowardsLeader = false;
        maxHorizontalSpeed = 200f;
        maxVerticalUpwardsSpeed = 200f;
        // Falling may be 20% faster than rising: 200 × 1.2 = 240.
        maxVerticalDownwardsSpeed = maxVerticalUpwardsSpeed * 1.2f;
        slowDownDistance = 50f;
        velocity = Vector2.Zero;
        acceleration = 200f;
        Follower.OnLoseLeader = OnLoseLeader;
    }

    /// <summary>
    /// When the leader is lost before collection, ReturnHome runs after 0.15 seconds instead of at
    /// once.
    /// </summary>
    private void OnLoseLeader() {
        if (!collected && ReturnHomeWhenLost) {
            Alarm.Set(this, 0.15f, ReturnHome);
        }
    }

    public override void Added(Scene scene) {
        base.Added(scene);
        goldenberry = sprite;
        goldenberry.Scale = new Vector2(0.75f, 0.75f);
        goldenberry.Position = new Vector2(0f, -5f);
        Add(sprite = GFX.SpriteBank.Create("bird"));
        // The "collect" animation replays the bird's "flyup" frames at 0.1 s each, then goes on to
        // "sleep".
        sprite.Add("collect", 0.1f, "sleep", [.. sprite.animations["flyup"].Frames]);
        // UpdateBerryPosition runs on every frame change of the bird sprite.
        sprite.OnFrameChange = UpdateBerryPosition;
        sprite.Play("hoverStressed");
        // Removes the base strawberry's wigglers so they no longer act on the entity.
        Remove(wiggler);
        Remove(rotateWiggler);
        Golden = true;
    }
}
