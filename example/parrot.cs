/*
 * Offers the loaded mod a golden berry at (40, 80) in the map named by the first argument; if the
 * mod takes it, an entity at the given coordinates leads it for 180 frames (three seconds at 1/60
 * s each), with positions printed each second and after the leader drops.
 */
#:project ../src/MakeGoldenBerryAParrot.csproj
// Does the game's part.
using Celeste;
using Celeste.Mod;
using Celeste.Mod.MakeGoldenBerryAParrot;
using Microsoft.Xna.Framework;
using Monocle;

new MakeGoldenBerryAParrotModule().Load();
Level level = new();
level.Session.Area.SID = args[0];
if (!Everest.Events.Level.OnLoadEntity(level, new("a-00"), Vector2.Zero, new("goldenBerry", 1, new(40f, 80f)))) {
    Console.WriteLine($"In {args[0]} the game keeps its own golden berry.");
    return;
}
var berry = (Strawberry)level.Entities[0];
Entity player = new() { Position = new(float.Parse(args[1]), float.Parse(args[2])) };
// The new Leader's Entity becomes the player, whose position the berry chases in Update.
player.Add(berry.Follower.Leader = new());
Console.WriteLine($"Berry at {berry.Position}, player at {player.Position}");
for (int frame = 1; frame <= 180; frame++) {
    berry.Update();
    if (frame % 60 == 0) {
        Console.WriteLine($"{frame / 60} s: berry at {berry.Position}");
    }
}
berry.Follower.Leader = null;
berry.Follower.OnLoseLeader();
Console.WriteLine($"Lost: berry at {berry.Position}");
