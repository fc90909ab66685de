// Stand-in for Everest, the mod loader: only what is called.
using System;
using Microsoft.Xna.Framework;

namespace Celeste.Mod;

public enum LogLevel { Verbose }

/// <summary>
/// Empty here, whereas Everest records the minimum level it logs for that tag.
/// </summary>
public static class Logger { public static void SetLogLevel(string tag, LogLevel level) { } }

public class EverestModuleSettings;
public class EverestModuleSession;
public class EverestModuleSaveData;

public abstract class EverestModule {
    public abstract Type SettingsType { get; }
    public abstract Type SessionType { get; }
    public abstract Type SaveDataType { get; }
    public EverestModuleSettings _Settings;
    public EverestModuleSession _Session;
    public EverestModuleSaveData _SaveData;

    public abstract void Load();
    public abstract void Unload();
}

public static class Everest {
    public static class Events {
        public static class Level {
            public static Func<Celeste.Level, LevelData, Vector2, EntityData, bool> OnLoadEntity;
        }
    }
}
