// Plain stand-in for Cinemachine's virtual cameras (Unity Cinemachine package; no rendering here): keep the
// Follow and LookAt targets set on them.
using UnityEngine;

namespace Cinemachine
{
    public abstract class CinemachineVirtualCameraBase : MonoBehaviour
    {
        public abstract Transform LookAt { get; set; }

        public abstract Transform Follow { get; set; }
    }

    public class CinemachineVirtualCamera : CinemachineVirtualCameraBase
    {
        public Transform m_LookAt;

        public Transform m_Follow;

        public override Transform LookAt { get => m_LookAt; set => m_LookAt = value; }

        public override Transform Follow { get => m_Follow; set => m_Follow = value; }
    }
}
