/*
 * Update pulls the berry toward its leader's entity each frame, caps its speed and slows it on
 * approach; ReturnHome puts it back at its start at rest.
 */
using Microsoft.Xna.Framework;
using Monocle;

namespace Celeste.Mod.AuroraHelper.MakeGoldenBerryAParrot;

partial class ParrotBerry {
    public override void Update() {
        base.Update();
        if (Follower.Leader == null || collected) {
            return;
        }
        Vector2 toLeader = Follower.Leader.Entity.Position - Position;
        float distance = toLeader.Length();
        if (distance > 0f) {
            // Adds acceleration per second along the unit direction to the leader; at zero
            // distance this is skipped, since dividing by zero would give NaN.
            velocity += toLeader / distance * acceleration * Engine.DeltaTime;
        }
        velocity.X = MathHelper.Clamp(velocity.X, -maxHorizontalSpeed, maxHorizontalSpeed);
        velocity.Y = MathHelper.Clamp(velocity.Y, -maxVerticalUpwardsSpeed, maxVerticalDownwardsSpeed);
        // Settles near the leader without passing it.
        if (distance < slowDownDistance) {
            // At half of slowDownDistance the velocity is halved each frame, and it reaches zero
            // on the leader.
            velocity *= distance / slowDownDistance;
        }
        Position += velocity * Engine.DeltaTime;
    }

    private void ReturnHome() {
        Position = start;
        velocity = Vector2.Zero;
    }

    // Keeps the berry 5 pixels up from the bird.
    private void UpdateBerryPosition(string id) {
        goldenberry.Position = sprite.Position + new Vector2(0f, -5f);
    }
}
