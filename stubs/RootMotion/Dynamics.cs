// Namespace holder for RootMotion.Dynamics (PuppetMaster, an Asset Store package): src/ only imports the
// namespace, so it is declared by one internal placeholder type.
namespace RootMotion.Dynamics
{
    internal static class NamespacePlaceholder { }
}
