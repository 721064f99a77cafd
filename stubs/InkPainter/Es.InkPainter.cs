// Namespace holder for Es.InkPainter (InkPainter, an Asset Store package): src/ only imports the namespace, so it is declared
// by one internal placeholder type.
namespace Es.InkPainter
{
    internal static class NamespacePlaceholder { }
}
