/*
 * An Everest module that, while loaded, swaps golden berries in one specific map for ParrotBerry
 * entities. Golden berries in other maps load as usual. Load and Unload add and remove the same
 * entity-load handler. The static Settings, Session and SaveData accessors cast the base module's
 * data to this module's types. They read Instance, which is set only when the constructor runs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Celeste.Mod.AuroraHelper.MakeGoldenBerryAParrot;
using Microsoft.Xna.Framework;

namespace Celeste.Mod.MakeGoldenBerryAParrot;

public class MakeGoldenBerryAParrotModule : EverestModule
{
    public static MakeGoldenBerryAParrotModule Instance { get; private set; }
    
    public override Type SettingsType => typeof(MakeGoldenBerryAParrotModuleSettings);
    public static MakeGoldenBerryAParrotModuleSettings Settings => (MakeGoldenBerryAParrotModuleSettings) Instance._Settings;
    
    public override Type SessionType => typeof(MakeGoldenBerryAParrotModuleSession);
    public static MakeGoldenBerryAParrotModuleSession Session => (MakeGoldenBerryAParrotModuleSession) Instance._Session;

    public override Type SaveDataType => typeof(MakeGoldenBerryAParrotModuleSaveData);
    public static MakeGoldenBerryAParrotModuleSaveData SaveData => (MakeGoldenBerryAParrotModuleSaveData) Instance._SaveData;

    public MakeGoldenBerryAParrotModule() {
        Instance = this;
        // Turns on verbose logging for this module's log tag.
        Logger.SetLogLevel(nameof(MakeGoldenBerryAParrotModule), LogLevel.Verbose);
    }

    public override void Load() {
        Everest.Events.Level.OnLoadEntity += Level_OnLoadEntity;
    }

    public override void Unload() {
        Everest.Events.Level.OnLoadEntity -= Level_OnLoadEntity;
    }

    /// <summary>
    /// Returning true tells Everest this entity has been handled, so the stock golden berry is not
    /// also created. Returning false leaves every other entity to normal loading.
    /// </summary>
    private bool Level_OnLoadEntity(Level level, LevelData levelData, Vector2 offset, EntityData entityData) {
        if (entityData.Name.Equals("goldenBerry") &&
            level.Session.Area.GetSID().Equals("everyone/parrotCongrats/parrotCongrats"))
        {
            // The berry is keyed by the room name plus the entity's map ID.
            EntityID gid = new (levelData.Name, entityData.ID);
            level.Add(new ParrotBerry(entityData, offset, gid));
            return true;
        }
        return false;
    }
}
