// Stands in for the Unity engine: UnityEngine.Matrix4x4, a 4x4 matrix (row m<row><column>).
namespace UnityEngine
{
    public struct Matrix4x4
    {
        public float m00, m01, m02, m03;
        public float m10, m11, m12, m13;
        public float m20, m21, m22, m23;
        public float m30, m31, m32, m33;

        // Translation * rotation * scale.
        public void SetTRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            Vector3 right = q * new Vector3(s.x, 0f, 0f);
            Vector3 up = q * new Vector3(0f, s.y, 0f);
            Vector3 forward = q * new Vector3(0f, 0f, s.z);
            m00 = right.x; m01 = up.x; m02 = forward.x; m03 = pos.x;
            m10 = right.y; m11 = up.y; m12 = forward.y; m13 = pos.y;
            m20 = right.z; m21 = up.z; m22 = forward.z; m23 = pos.z;
            m30 = 0f; m31 = 0f; m32 = 0f; m33 = 1f;
        }
    }
}
