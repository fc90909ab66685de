/*
 * Save-data type for the module; it declares no fields of its own.
 */
namespace Celeste.Mod.MakeGoldenBerryAParrot;

public class MakeGoldenBerryAParrotModuleSaveData : EverestModuleSaveData {
}
