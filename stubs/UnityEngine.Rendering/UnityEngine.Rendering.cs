// Namespace holder for UnityEngine.Rendering (the Unity engine's rendering namespace): src/ only imports the namespace, so it is declared
// by one internal placeholder type.
namespace UnityEngine.Rendering
{
    internal static class NamespacePlaceholder { }
}
