// Plain stand-in for RootMotion.FinalIK (Final IK, an Asset Store package; no skeletal animation here): the IK
// components keep the weights and targets set on their solvers.
using System;
using UnityEngine;

namespace RootMotion.FinalIK
{
    [Serializable]
    public class IKEffector
    {
        public Transform target;

        public float positionWeight;
    }

    [Serializable]
    public class IKSolver
    {
        public float IKPositionWeight = 1f;
    }

    [Serializable]
    public class IKSolverFullBodyBiped : IKSolver
    {
        public IKEffector leftHandEffector = new IKEffector();

        public IKEffector rightHandEffector = new IKEffector();
    }

    [Serializable]
    public class IKSolverLookAt : IKSolver
    {
        public float headWeight = 0.5f;
    }

    public class FullBodyBipedIK : MonoBehaviour
    {
        public IKSolverFullBodyBiped solver = new IKSolverFullBodyBiped();
    }

    public class LookAtIK : MonoBehaviour
    {
        public IKSolverLookAt solver = new IKSolverLookAt();
    }
}
