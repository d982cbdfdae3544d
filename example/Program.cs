// The console host that plays Unity's part on the stand-in engine: it builds the scene from commands read
// on standard input, runs frames and hands the scripts keys, clicks, messages and collisions (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Objects made by the "prefab" command: they are out of Engine.Objects, so the frame loop
    /// never runs their scripts, yet Find still reaches them, so "set" can configure them and hand
    /// them to script fields.
    /// </summary>
    static readonly List<GameObject> prefabs = new List<GameObject>();
    /// <summary>
    /// Members declared on these engine base classes (name, gameObject, transform, enabled) are
    /// left out of State, so "show" lists only what the component's own classes declare.
    /// </summary>
    static readonly Type[] engineBases = { typeof(UnityEngine.Object), typeof(Component), typeof(Behaviour) };
    /// <summary>
    /// The assembly holding GameMenu comes first, so if a script type and an engine type share a
    /// short name, TypeOf returns the script's type.
    /// </summary>
    static readonly Type[] types = typeof(GameMenu).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes()).ToArray();

    static void Main()
    {
        // The invariant culture makes float.Parse accept "0.5" and makes Show print decimal
        // points, whatever the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        string line;
        // Reading stops at end of input, at a "quit" line, or once a script has called
        // Application.Quit.
        while (!Engine.QuitCalled && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines starting with # are skipped without being echoed.
            if (words.Length == 0 || words[0].StartsWith("#"))
                continue;
            Console.WriteLine("> " + line.Trim());
            // A failing command, such as an unknown name or a missing word, is reported and the
            // next line is still read; exceptions thrown inside script methods are already caught
            // and logged by Engine.Call.
            try { Run(words); }
            catch (Exception e) { Console.WriteLine("can't: " + e.Message); }
        }
    }

    static void Run(string[] w)
    {
        switch (w[0])
        {
            case "new":
            case "prefab":
                // The third word is the tag, "Untagged" when absent; for example "new Player
                // Player" makes an object named and tagged Player.
                var made = new GameObject(w[1]) { tag = w.Length > 2 ? w[2] : "Untagged" };
                if (w[0] == "prefab")
                {
                    // The GameObject constructor has already put the object into the scene, so it
                    // is taken out again here.
                    Engine.Objects.Remove(made);
                    prefabs.Add(made);
                }
                break;
            case "add": Find(w[1]).AddComponent(TypeOf(w[2])); break;
            // The path has the form object.Component.member, as in "set menu.GameMenu.Loading
            // Loading"; with no value word the text is empty.
            case "set": Set(w[1].Split('.'), w.Length > 2 ? w[2] : ""); break;
            case "active": Find(w[1]).SetActive(bool.Parse(w[2])); break;
            // Seconds become 0.02-second frames, rounded, so "wait 5" runs 250 frames.
            case "wait": Engine.Wait(float.Parse(w[1])); break;
            case "key": Engine.PressKey(Enum.Parse<KeyCode>(w[1])); break;
            case "click": Engine.Click(float.Parse(w[1]), float.Parse(w[2])); break;
            case "send": Find(w[1]).SendMessage(w[2]); break;
            case "hit": Engine.Hit(Find(w[1]), Find(w[2])); break;
            case "enter": Engine.Enter(Find(w[1]), Find(w[2])); break;
            case "show": Show(); break;
            default: throw new Exception("unknown command " + w[0]);
        }
    }

    /// <summary>
    /// Scene objects are searched before prefabs, and the first name match wins; unlike
    /// GameObject.Find, inactive objects are found too.
    /// </summary>
    static GameObject Find(string name) =>
        Engine.Objects.Concat(prefabs).FirstOrDefault(o => o.name == name) ?? throw new Exception("no object " + name);

    /// <summary>
    /// Only Component subclasses match, by short name, so "add x GameObject" fails.
    /// </summary>
    static Type TypeOf(string name) =>
        types.FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t)) ?? throw new Exception("no component type " + name);

    static void Set(string[] path, string text)
    {
        // A path with fewer than three parts fails with an index error, which Main reports.
        var component = Find(path[0]).GetComponent(TypeOf(path[1])) ?? throw new Exception(path[0] + " has no " + path[1]);
        // A public field is preferred; a property of the same name is used only when no such field
        // exists.
        var field = component.GetType().GetField(path[2]);
        var property = component.GetType().GetProperty(path[2]);
        var value = Parse(field?.FieldType ?? property?.PropertyType ?? throw new Exception(path[1] + " has no " + path[2]), text);
        if (field != null)
            field.SetValue(component, value);
        else
            property.SetValue(component, value);
    }

    /// <summary>Reads a value by the member's type; other text names a placeholder asset.</summary>
    static object Parse(Type type, string text)
    {
        // Array items are separated by commas, and an empty item gives a null element: "a,,b"
        // makes three elements with the middle one null.
        if (type.IsArray)
        {
            var items = text.Split(',');
            var array = Array.CreateInstance(type.GetElementType(), items.Length);
            for (int i = 0; i < items.Length; i++)
                array.SetValue(items[i] == "" ? null : Parse(type.GetElementType(), items[i]), i);
            return array;
        }
        if (type.IsEnum)
            return Enum.Parse(type, text);
        if (type == typeof(Vector3))
        {
            // Needs at least three comma-separated numbers, as in "1,2.5,0".
            var v = text.Split(',').Select(float.Parse).ToArray();
            return new Vector3(v[0], v[1], v[2]);
        }
        // Object references are resolved by name through Find, so prefabs can be assigned too.
        if (type == typeof(GameObject))
            return Find(text);
        if (typeof(Component).IsAssignableFrom(type))
            return Find(text).GetComponent(type) ?? throw new Exception(text + " has no " + type.Name);
        // The whole text names the skin, and each comma-separated name becomes one custom style:
        // "play,other,more" gives three styles at indices 0, 1 and 2.
        if (type == typeof(GUISkin))
            return new GUISkin { name = text, customStyles = text.Split(',').Select(n => new GUIStyle { name = n }).ToArray() };
        // Any other engine asset is a new placeholder that carries only the name.
        if (typeof(UnityEngine.Object).IsAssignableFrom(type))
        {
            var asset = (UnityEngine.Object)Activator.CreateInstance(type);
            asset.name = text;
            return asset;
        }
        // Numbers, bools and strings fall through to here and are parsed in the invariant culture
        // set in Main.
        return Convert.ChangeType(text, type);
    }

    static void Show()
    {
        // Only scene objects are listed; prefabs are not.
        foreach (var o in Engine.Objects)
        {
            var t = o.transform;
            Console.WriteLine($"{o.name} active={o.activeSelf} tag={o.tag} parent={Format(t.parent)} position={t.position} rotation={t.rotation.eulerAngles}");
            // The Transform is skipped because its state is already printed on the object's own
            // line.
            foreach (var c in o.GetComponents().Where(c => !(c is Transform)))
                Console.WriteLine($"  {c.GetType().Name}{(c is Behaviour b ? " enabled=" + b.enabled : "")} " + string.Join(" ", State(c)));
        }
        // Public static fields of the script types, except constants, are printed so flags such as
        // LiveMenu.musicBool show up.
        var statics = typeof(GameMenu).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => !f.IsLiteral).Select(f => t.Name + "." + f.Name + "=" + Format(f.GetValue(null))));
        Console.WriteLine("statics: " + string.Join(" ", statics));
        Console.WriteLine("drawn: " + string.Join("; ", Engine.Drawn));
        Console.WriteLine($"timeScale={Time.timeScale} volume={AudioListener.volume} pause={AudioListener.pause} level={Application.loadedLevel} prefs: "
            + string.Join(" ", PlayerPrefs.Saved.Select(p => p.Key + "=" + p.Value)));
    }

    /// <summary>
    /// Only public instance fields and properties are read; for properties, the getter runs.
    /// </summary>
    static IEnumerable<string> State(Component c) => c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
        .Where(m => (m is FieldInfo || m is PropertyInfo) && !engineBases.Contains(m.DeclaringType))
        .Select(m => m.Name + "=" + Format(m is FieldInfo f ? f.GetValue(c) : ((PropertyInfo)m).GetValue(c)));

    /// <summary>
    /// Component and Material come before UnityEngine.Object because both derive from it, so the
    /// more specific format wins; arrays are formatted item by item.
    /// </summary>
    static string Format(object value) => value switch
    {
        null => "null",
        Component c => c.gameObject.name,
        Material m => m.name + m.color,
        UnityEngine.Object o => o.name,
        Array a => "[" + string.Join(",", a.Cast<object>().Select(Format)) + "]",
        _ => Convert.ToString(value, CultureInfo.InvariantCulture)
    };
}
