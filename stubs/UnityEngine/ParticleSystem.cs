// Stand-in for UnityEngine.ParticleSystem (Unity engine; not on any registry). Only referenced by an inspector field.
namespace UnityEngine
{
    public class ParticleSystem : Component { }
}
