// Namespace holder for UnityEngine.PostProcessing (Unity's Post Processing Stack package): src/ only imports the namespace, so it is declared
// by one internal placeholder type.
namespace UnityEngine.PostProcessing
{
    internal static class NamespacePlaceholder { }
}
