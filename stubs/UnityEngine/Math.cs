// Stand-in for the Unity engine: vectors, Euler rotations, colours and the small maths the scripts use.
using System;
using System.Globalization;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static Vector3 forward => new Vector3(0, 0, 1);
    public static Vector3 right => new Vector3(1, 0, 0);
    public static Vector3 up => new Vector3(0, 1, 0);
    internal float this[int i] => i == 0 ? x : i == 1 ? y : z;
    internal float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator *(float d, Vector3 a) => a * d;
    public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
    /// <summary>Equal when less than 1e-5 apart.</summary>
    public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
    public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
    /// <summary>
    /// Equals uses the approximate == here; Unity's Equals compares the parts exactly.
    /// </summary>
    public override bool Equals(object o) => o is Vector3 v && this == v;
    public override int GetHashCode() => (x, y, z).GetHashCode();

    /// <summary>The target itself once it is within maxDistanceDelta.</summary>
    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        var d = target - current;
        float m = d.magnitude;
        return m <= maxDistanceDelta ? target : current + d / m * maxDistanceDelta;
    }

    /// <summary>One decimal per part: "(1.0, 0.5, -3.0)".</summary>
    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
}

/// <summary>
/// Held as Euler angles in degrees, applied roll (z), then pitch (x), then yaw (y).
/// </summary>
public struct Quaternion
{
    internal Vector3 euler;

    /// <summary>
    /// Gives back the stored angles, each wrapped into 0 to 360; Unity derives them from a true
    /// quaternion, so there Euler(100, 0, 0) reads back as (80, 180, 180).
    /// </summary>
    public Vector3 eulerAngles => new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z));
    static float Wrap(float a) => (a % 360 + 360) % 360;
    public static Quaternion Euler(float x, float y, float z) => Euler(new Vector3(x, y, z));
    public static Quaternion Euler(Vector3 euler) => new Quaternion { euler = euler };

    public static Vector3 operator *(Quaternion q, Vector3 v) => Turn(Turn(Turn(v, q.euler.z, 2), q.euler.x, 0), q.euler.y, 1);
    internal Vector3 Unturn(Vector3 v) => Turn(Turn(Turn(v, -euler.y, 1), -euler.x, 0), -euler.z, 2);

    static Vector3 Turn(Vector3 v, float degrees, int axis)
    {
        double r = degrees * Math.PI / 180;
        float c = (float)Math.Cos(r), s = (float)Math.Sin(r);
        if (axis == 0)
            return new Vector3(v.x, v.y * c - v.z * s, v.y * s + v.z * c);
        if (axis == 1)
            return new Vector3(v.x * c + v.z * s, v.y, -v.x * s + v.z * c);
        return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
    }
}

public struct Color
{
    public float r, g, b, a;
    public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    public static Color white => new Color(1, 1, 1, 1);
    public static Color black => new Color(0, 0, 0, 1);
}

[AttributeUsage(AttributeTargets.Field)]
public class RangeAttribute : Attribute
{
    /// <summary>
    /// The bounds are dropped; Unity's attribute keeps them in min and max.
    /// </summary>
    public RangeAttribute(float min, float max) { }
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
}

public static class Random
{
    static readonly System.Random random = new System.Random();
    /// <summary>max is excluded.</summary>
    public static int Range(int min, int max) => random.Next(min, max);
}
