// Stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine;

public struct Vector2
{
    public float x;
    public float y;
}

public static class Mathf
{
    public static float Abs(float f)
    {
        return Math.Abs(f);
    }
}

public class Object
{
    static List<Object> objects = new List<Object>();

    public Object()
    {
        objects.Add(this);
    }

    public static Object FindObjectOfType(Type type)
    {
        return objects.FindLast(type.IsInstanceOfType);
    }

    public void SendMessage(string methodName)
    {
        // Unity's SendMessage reaches every script on the GameObject; this stub calls only this
        // object's own method.
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }
}

public class GameObject : Object
{
    List<Component> components = new List<Component>();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        component.SendMessage("OnEnable");
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }
}

public class Component : Object
{
    public GameObject gameObject;

    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }
}

public class MonoBehaviour : Component
{
    public static void print(object message)
    {
        Console.WriteLine(message);
    }

    public void Invoke(string methodName, float time)
    {
        // Unity runs Invoke on the main thread; here it runs on a thread-pool thread.
        Task.Delay((int)(time * 1000)).ContinueWith(task => SendMessage(methodName));
    }
}

public class Animator : Component
{
    Dictionary<string, bool> bools = new Dictionary<string, bool>();
    public float speed = 1;

    public void SetBool(string name, bool value)
    {
        bools[name] = value;
    }

    public bool GetBool(string name)
    {
        return bools.GetValueOrDefault(name);
    }
}
