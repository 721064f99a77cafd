// Namespace holder for Es.InkPainter.Effect (InkPainter, an Asset Store package): src/ only imports the namespace, so it is declared
// by one internal placeholder type.
namespace Es.InkPainter.Effect
{
    internal static class NamespacePlaceholder { }
}
