// Stand-in for UnityEngine.Canvas (Unity engine; not on any registry). Nothing is drawn; enabled is kept.
namespace UnityEngine
{
    public class Canvas : Behaviour { }
}
