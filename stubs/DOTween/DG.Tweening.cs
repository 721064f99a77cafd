// Namespace holder for DG.Tweening (DOTween, an Asset Store package): src/ only imports the namespace, so it is declared
// by one internal placeholder type.
namespace DG.Tweening
{
    internal static class NamespacePlaceholder { }
}
