// A plain stand-in for the Unity engine's value types, not the engine: only the members the scripts use.
namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Vector2 and Vector4, which have constructors taking their components, these
    /// stubs have none, so values are built with object initializers or default.
    /// </summary>
    public struct Vector2
    {
        public float x;
        public float y;

        public static Vector2 zero
        {
            get { return new Vector2(); }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }
    }

    public struct Vector4
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static Vector4 zero
        {
            get { return new Vector4(); }
        }
    }

    public struct Vector2Int
    {
        public int x;
        public int y;

        public Vector2Int(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2Int right { get { return new Vector2Int(1, 0); } }
        public static Vector2Int up { get { return new Vector2Int(0, 1); } }
        public static Vector2Int left { get { return new Vector2Int(-1, 0); } }
        public static Vector2Int down { get { return new Vector2Int(0, -1); } }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white
        {
            get { return new Color(1, 1, 1, 1); }
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static Quaternion Euler(float x, float y, float z)
        {
            // Degrees, turned about z, then x, then y; System.Numerics composes in that order.
            const float toRadians = (float)(System.Math.PI / 180);
            var q = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * toRadians, x * toRadians, z * toRadians);
            Quaternion result;
            result.x = q.X;
            result.y = q.Y;
            result.z = q.Z;
            result.w = q.W;
            return result;
        }

        public static Quaternion Euler(Vector3 euler)
        {
            return Euler(euler.x, euler.y, euler.z);
        }
    }
}
