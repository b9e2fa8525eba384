// Stand-in for the loader's attribute that names a map entity's ID; plain, not the loader.
namespace Celeste.Mod.Entities;

[AttributeUsage(AttributeTargets.Class)]
public class CustomEntityAttribute : Attribute {
    public CustomEntityAttribute(params string[] ids) {
    }
}
