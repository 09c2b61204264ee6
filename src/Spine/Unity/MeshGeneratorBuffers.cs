/*
 * Bundles a vertex count with position, UV and color arrays and the generator, handed by value to
 * MeshGeneratorDelegate handlers; UpdateBonesDelegate takes an ISkeletonAnimation.
 */
using UnityEngine;

namespace Spine.Unity {
    public struct MeshGeneratorBuffers {
        public int vertexCount;
        public Vector3[] vertexBuffer;
        public Vector2[] uvBuffer;
        public Color32[] colorBuffer;
        public MeshGenerator meshGenerator;
    }

    public delegate void MeshGeneratorDelegate (MeshGeneratorBuffers buffers);
    public delegate void UpdateBonesDelegate (ISkeletonAnimation animated);
}
