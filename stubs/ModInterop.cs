// Stand-in for MonoMod's interop, which NuGet here does not serve: ModInterop registers the type once.
namespace MonoMod.ModInterop;

public static class ModInteropManager {
    public static readonly HashSet<Type> Registered = new();

    public static void ModInterop(this Type type) => Registered.Add(type);
}
