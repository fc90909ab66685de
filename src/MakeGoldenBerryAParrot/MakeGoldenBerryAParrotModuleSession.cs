/*
 * Session type for the module; it adds no per-session state.
 */
namespace Celeste.Mod.MakeGoldenBerryAParrot;

public class MakeGoldenBerryAParrotModuleSession : EverestModuleSession {
}
