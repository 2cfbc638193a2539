// Stands in for Unity's math types (Vector3, Quaternion, Mathf, Rect, Color, Random): only what the
// game's scripts call. Rotations follow Unity's conventions: left-handed, Y up, Z forward, Euler
// angles applied Z, then X, then Y.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        static Quaternion AngleAxis(float degrees, float x, float y, float z)
        {
            float half = degrees * Mathf.Deg2Rad / 2, sin = (float)Math.Sin(half);
            return new Quaternion(x * sin, y * sin, z * sin, (float)Math.Cos(half));
        }

        public static Quaternion Euler(float x, float y, float z) => AngleAxis(y, 0, 1, 0) * AngleAxis(x, 1, 0, 0) * AngleAxis(z, 0, 0, 1);

        /// <summary>The rotation whose forward is the given direction, with no roll.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            float flat = (float)Math.Sqrt(forward.x * forward.x + forward.z * forward.z);
            return Euler((float)Math.Atan2(-forward.y, flat) * Mathf.Rad2Deg, (float)Math.Atan2(forward.x, forward.z) * Mathf.Rad2Deg, 0);
        }

        /// <summary>Euler angles in degrees, each from 0 up to 360.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                float sinX = Math.Clamp(2 * (w * x - y * z), -1, 1);
                double ex = Math.Asin(sinX), ey, ez = 0;
                if (Math.Abs(sinX) > 0.9999f)
                {
                    ey = Math.Atan2(2 * (y * w - x * z), 1 - 2 * (y * y + z * z));
                }
                else
                {
                    ey = Math.Atan2(2 * (x * z + y * w), 1 - 2 * (x * x + y * y));
                    ez = Math.Atan2(2 * (x * y + z * w), 1 - 2 * (x * x + z * z));
                }
                return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
            }
        }

        /// <summary>
        /// Unity prints a quaternion's x, y, z and w; this stub prints its Euler angles instead.
        /// </summary>
        public override string ToString() => eulerAngles.ToString();

        static float Degrees(double radians) => (float)((radians * Mathf.Rad2Deg % 360 + 360) % 360);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var axis = new Vector3(q.x, q.y, q.z);
            var t = 2 * Vector3.Cross(axis, v);
            return v + q.w * t + Vector3.Cross(axis, t);
        }
    }

    public static class Mathf
    {
        internal const float Deg2Rad = (float)(Math.PI / 180), Rad2Deg = (float)(180 / Math.PI);

        /// <summary>Eases an angle toward a target by the shorter way round, as a critically damped
        /// spring that takes about smoothTime and turns no faster than maxSpeed.</summary>
        public static float SmoothDampAngle(float current, float target, ref float currentVelocity, float smoothTime, float maxSpeed)
        {
            float deltaTime = Time.deltaTime;
            if (deltaTime <= 0)
            {
                return current;
            }
            target = current + ((target - current) % 360 + 540) % 360 - 180;
            smoothTime = Math.Max(0.0001f, smoothTime);
            float omega = 2 / smoothTime, k = omega * deltaTime;
            float decay = 1 / (1 + k + 0.48f * k * k + 0.235f * k * k * k);
            float change = Math.Clamp(current - target, -maxSpeed * smoothTime, maxSpeed * smoothTime);
            float step = (currentVelocity + omega * change) * deltaTime;
            currentVelocity = (currentVelocity - omega * step) * decay;
            float output = current - change + (change + step) * decay;
            if (target - current > 0 == output > target)
            {
                output = target;
                currentVelocity = 0;
            }
            return output;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

        public override string ToString() => $"({x:F0}, {y:F0}, {width:F0}, {height:F0})";
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1, 0, 0);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>From min up to max, max left out.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
        /// <summary>
        /// Max is never returned here, since NextDouble stays below 1, whereas Unity's float Range
        /// can return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);

        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 point;
                do
                {
                    point = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                }
                while (point.magnitude > 1);
                return point;
            }
        }
    }
}
