/*
 * Runs the mod's load hook and the berry's own Update against the stubs to check three things:
 * only golden berries in the parrot map are replaced, flight keeps its speed caps and settles near
 * the leader, and losing the leader sends an uncollected berry home at rest. LoadEntity and
 * LedParrot give the shared setup.
 */
#:package xunit.v3@3.2.2
#:project ../src/MakeGoldenBerryAParrot.csproj
using Celeste;
using Celeste.Mod;
using Celeste.Mod.MakeGoldenBerryAParrot;
using Microsoft.Xna.Framework;
using Monocle;
using Xunit;

public class ParrotBerryTests {
    const string ParrotMap = "everyone/parrotCongrats/parrotCongrats";

    static Level LoadEntity(string sid, string name) {
        MakeGoldenBerryAParrotModule module = new();
        module.Load();
        Level level = new();
        level.Session.Area.SID = sid;
        bool handled = Everest.Events.Level.OnLoadEntity(level, new("a-00"), new(8f, 0f), new(name, 1, new(40f, 80f)));
        module.Unload();
        // A handled load must add exactly one entity; an unhandled one adds none.
        Assert.Equal(handled ? 1 : 0, level.Entities.Count);
        return handled ? level : null;
    }

    static Strawberry LedParrot() {
        var berry = (Strawberry)LoadEntity(ParrotMap, "goldenBerry").Entities.Single();
        // Starts the player 300 px right of and below the berry, far enough for the speed caps to
        // be reached.
        Entity player = new() { Position = berry.Position + new Vector2(300f, 300f) };
        player.Add(berry.Follower.Leader = new());
        return berry;
    }

    [Fact]
    public void GoldenBerryInParrotMapOnlyBecomesParrot() {
        Assert.Null(LoadEntity(ParrotMap, "strawberry"));
        Assert.Null(LoadEntity("other/map/map", "goldenBerry"));
        var berry = (Strawberry)LoadEntity(ParrotMap, "goldenBerry").Entities.Single();
        Assert.Null(Everest.Events.Level.OnLoadEntity);
        var sprites = berry.Components.OfType<Sprite>().ToList();
        Assert.Equal("hoverStressed", sprites[1].CurrentAnimationID);
        Assert.Equal(new Vector2(0.75f), sprites[0].Scale);
        Assert.Empty(berry.Components.OfType<Wiggler>());
        sprites[1].Position = new(3f, 4f);
        berry.OnCollect();
        // The collect animation moves sprites[0] to 5 px above the bird sprite at (3, 4), giving
        // (3, -1).
        Assert.Equal(new Vector2(3f, -1f), sprites[0].Position);
    }

    [Fact]
    public void FlightStaysWithinCapsAndSettlesNearPlayer() {
        var berry = LedParrot();
        var player = berry.Follower.Leader.Entity.Position;
        for (int frame = 0; frame < 400; frame++) {
            var before = berry.Position;
            berry.Update();
            // The per-frame step times 60 gives speed per second at the stub's 1/60 s frame. The
            // assert then checks the 200 horizontal and 240 downward caps, and a non-negative dot
            // product means the berry never moves away from the player.
            var speed = (berry.Position - before) * 60f;
            Assert.True(Math.Abs(speed.X) < 200.01f && speed.Y < 240.01f && Vector2.Dot(speed, player - before) >= 0f);
        }
        Assert.True(Vector2.Distance(berry.Position, player) < 50f);
    }

    [Fact]
    public void LostBerryReturnsHomeStoppedUnlessCollected() {
        var berry = LedParrot();
        var (home, leader) = (berry.Position, berry.Follower.Leader);
        berry.Update();
        var firstStep = berry.Position - home;
        berry.Follower.Leader = null;
        berry.Follower.OnLoseLeader();
        berry.Update();
        // With no leader, Update leaves the berry at its start.
        Assert.Equal(home, berry.Position);
        berry.Follower.Leader = leader;
        berry.Update();
        // The same first step again shows that going home zeroed the velocity.
        Assert.Equal(home + firstStep, berry.Position);
        berry.OnCollect();
        berry.Update();
        berry.Follower.Leader = null;
        berry.Follower.OnLoseLeader();
        // Once collected, losing the leader no longer moves the berry.
        Assert.Equal(home + firstStep, berry.Position);
    }
}
