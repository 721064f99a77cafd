// Scene-building helpers for the player's scene builders: they do what Unity's scene files do (objects,
// components, inspector references, button handlers) and give unwired UI and art fields blank placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Kit
{
    static readonly List<Component> built = new List<Component>();
    static readonly Dictionary<Component, string[]> left = new Dictionary<Component, string[]>();

    public static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.SetActive(active);
        return go;
    }

    public static T Add<T>(GameObject go) where T : Component
    {
        T c = go.AddComponent<T>();
        built.Add(c);
        return c;
    }

    public static T Part<T>(string name, GameObject parent, bool active = true) where T : Component
    {
        return Add<T>(Obj(name, parent, active));
    }

    public static Button Button(string name, GameObject parent, UnityAction onClick, bool active = true)
    {
        Button b = Part<Button>(name, parent, active);
        b.onClick.AddListener(onClick);
        return b;
    }

    public static Toggle Toggle(string name, GameObject parent, UnityAction<bool> onChange, bool isOn = false)
    {
        Toggle t = Part<Toggle>(name, parent);
        t.isOn = isOn;
        if (onChange != null) t.onValueChanged.AddListener(onChange);
        return t;
    }

    public static Slider Slider(string name, GameObject parent, UnityAction<float> onChange)
    {
        Slider s = Part<Slider>(name, parent);
        if (onChange != null) s.onValueChanged.AddListener(onChange);
        return s;
    }

    public static InputField Input(string name, GameObject parent)
    {
        InputField f = Part<InputField>(name, parent);
        f.textComponent = Part<Text>(name + "_text", f.gameObject);
        return f;
    }

    public static GameObject[] Objs(string name, GameObject parent, int count, bool active = true)
    {
        var list = new GameObject[count];
        for (int i = 0; i < count; i++) list[i] = Obj(name + (i + 1), parent, active);
        return list;
    }

    /// <summary>count components named name1..nameN under parent.</summary>
    public static T[] Parts<T>(string name, GameObject parent, int count) where T : Component
    {
        var parts = new T[count];
        for (int i = 0; i < count; i++) parts[i] = Part<T>(name + (i + 1), parent);
        return parts;
    }

    /// <summary>Fields of this component that the scene leaves unset (no placeholder).</summary>
    public static void Leave(Component c, params string[] fields) { left[c] = fields; }

    /// <summary>Ends a builder: an unset field whose type sits on the same object is pointed at it; every other unset UI or art field of the game's components gets a blank placeholder
    /// (GameObjects as hidden children, UI parts as children, blank sprites and textures), strings become ""
    /// and arrays empty, as Unity's scene loading leaves them.</summary>
    public static void Done()
    {
        foreach (Component c in built.ToArray())
        {
            if (c == null || c.GetType().Namespace != null) continue;
            left.TryGetValue(c, out string[] skip);
            for (Type t = c.GetType(); t != null && t.Namespace == null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsPublic) continue;
                    if (skip != null && Array.IndexOf(skip, f.Name) >= 0) continue;
                    object v = f.GetValue(c);
                    if (v is UnityEngine.Object o ? o != null : v != null) continue;
                    object blank = typeof(Component).IsAssignableFrom(f.FieldType) && c.GetComponent(f.FieldType) != null
                        ? c.GetComponent(f.FieldType) : Blank(f.FieldType, f.Name, c.gameObject);
                    if (blank != null) f.SetValue(c, blank);
                }
        }
        built.Clear();
        left.Clear();
    }

    static object Blank(Type type, string name, GameObject owner)
    {
        if (type == typeof(string)) return "";
        if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
        if (type == typeof(GameObject)) return Obj(name, owner, false);
        if (type == typeof(Sprite)) return Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2());
        if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(1, 1);
        if (type == typeof(Transform)) return Obj(name, owner, false).transform;
        if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && (type.Namespace == "UnityEngine.UI" || type.Namespace == "TMPro"))
            return Obj(name, owner).AddComponent(type);
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
        return null;
    }
}
