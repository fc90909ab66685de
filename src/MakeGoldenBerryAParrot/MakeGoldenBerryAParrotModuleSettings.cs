/*
 * Settings type for the module; it defines no options.
 */
namespace Celeste.Mod.MakeGoldenBerryAParrot;

public class MakeGoldenBerryAParrotModuleSettings : EverestModuleSettings {
}
