// Stand-in for the mod loader's Celeste.Mod types that the mod calls; plain, not the loader.
namespace Celeste.Mod;

public abstract class EverestModule {
    public EverestModuleSettings _Settings;
    public EverestModuleSession _Session;
    public EverestModuleSaveData _SaveData;

    public abstract Type SettingsType { get; }
    public abstract Type SessionType { get; }
    public abstract Type SaveDataType { get; }

    public abstract void Load();
    public abstract void Unload();
}

public class EverestModuleSettings {
}

public class EverestModuleSession {
}

public class EverestModuleSaveData {
}

public enum LogLevel { Verbose, Info }

public static class Logger {
    private static readonly Dictionary<string, LogLevel> levels = new();

    public static void SetLogLevel(string tag, LogLevel level) => levels[tag] = level;

    /// <summary>Writes a Verbose message, hidden where the tag's level is above Verbose.</summary>
    public static void Log(string tag, string message) {
        if (levels.GetValueOrDefault(tag, LogLevel.Verbose) == LogLevel.Verbose) Console.WriteLine($"[{tag}] {message}");
    }
}

/// <summary>Counts the reloads asked for, so that the host can reload the level.</summary>
public static class AssetReloadHelper {
    public static int ReloadsAsked { get; private set; }

    public static void ReloadLevel() {
        ReloadsAsked++;
        Logger.Log(nameof(AssetReloadHelper), "Reloading level");
    }
}
