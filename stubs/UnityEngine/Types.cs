// Stands in for the Unity engine: math, physics, animation and camera types, without physics or rendering.
using System;

namespace UnityEngine;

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

    public float magnitude
    {
        get { return (float)Math.Sqrt(x * x + y * y + z * z); }
    }

    public static Vector3 operator +(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static Vector3 operator -(Vector3 a, Vector3 b)
    {
        return a + b * -1;
    }

    public static Vector3 operator *(Vector3 a, float d)
    {
        return new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public override string ToString()
    {
        return $"({x:F1}, {y:F1}, {z:F1})";
    }
}

public struct Quaternion
{
    public float x;
    public float y;
    public float z;
    public float w;

    public Quaternion(float x, float y, float z, float w)
    {
        this.x = x;
        this.y = y;
        this.z = z;
        this.w = w;
    }

    public static Quaternion identity
    {
        get { return new Quaternion(0, 0, 0, 1); }
    }

    // About z, then x, then y.
    public static Quaternion Euler(Vector3 e)
    {
        Vector3 s = new Vector3(Mathf.Sin(e.x * Mathf.Deg2Rad / 2), Mathf.Sin(e.y * Mathf.Deg2Rad / 2), Mathf.Sin(e.z * Mathf.Deg2Rad / 2));
        Vector3 c = new Vector3(Mathf.Cos(e.x * Mathf.Deg2Rad / 2), Mathf.Cos(e.y * Mathf.Deg2Rad / 2), Mathf.Cos(e.z * Mathf.Deg2Rad / 2));
        return new Quaternion(0, s.y, 0, c.y) * new Quaternion(s.x, 0, 0, c.x) * new Quaternion(0, 0, s.z, c.z);
    }

    public static Quaternion operator *(Quaternion a, Quaternion b)
    {
        Vector3 v = new Vector3(b.x, b.y, b.z) * a.w + new Vector3(a.x, a.y, a.z) * b.w + Cross(a, new Vector3(b.x, b.y, b.z));
        return new Quaternion(v.x, v.y, v.z, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
    }

    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
        Vector3 t = Cross(q, v) * 2;
        return v + t * q.w + Cross(q, t);
    }

    static Vector3 Cross(Quaternion q, Vector3 v)
    {
        return new Vector3(q.y * v.z - q.z * v.y, q.z * v.x - q.x * v.z, q.x * v.y - q.y * v.x);
    }
}

public static class Mathf
{
    public const float Deg2Rad = (float)(Math.PI / 180);

    public static float Acos(float f)
    {
        return (float)Math.Acos(f);
    }

    public static float Sin(float f)
    {
        return (float)Math.Sin(f);
    }

    public static float Cos(float f)
    {
        return (float)Math.Cos(f);
    }
}

public enum ForceMode
{
    VelocityChange
}

public class Rigidbody : Component
{
    public float mass = 1;
    public Vector3 velocity;

    public void AddForce(Vector3 force, ForceMode mode)
    {
        velocity = velocity + force;
    }
}

public static class Physics
{
    public static Vector3 gravity = new Vector3(0, -9.81f, 0);
}

public class Collision
{
    public GameObject gameObject;
}

public class Animator : Behaviour
{
    public void SetBool(string name, bool value)
    {
    }

    public void SetFloat(string name, float value)
    {
    }

    public void SetInteger(string name, int value)
    {
    }
}

public class Shader : Object
{
}

public class Camera : Behaviour
{
    public Shader replacementShader;
    public string replacementTag;

    public void SetReplacementShader(Shader shader, string replacementTag)
    {
        replacementShader = shader;
        this.replacementTag = replacementTag;
    }
}

public class ExecuteInEditModeAttribute : Attribute
{
}
