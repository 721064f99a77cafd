// Stand-in for UnityEngine.Camera (Unity engine; not on any registry). Nothing is rendered.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        // The enabled cameras on active objects, as Unity lists them.
        public static Camera[] allCameras
        {
            get
            {
                var list = new List<Camera>();
                foreach (GameObject go in Engine.AllObjects)
                    foreach (Camera c in go.GetComponents<Camera>())
                        if (c.isActiveAndEnabled) list.Add(c);
                return list.ToArray();
            }
        }
    }
}
