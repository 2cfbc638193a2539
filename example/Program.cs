// The start: loads the scene "Menu" (or the one named as the argument), then plays it from the
// commands on standard input, one a line, until "quit" or the end of the input.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

Scenes.Register();
Host.Load(args.Length > 0 ? string.Join(" ", args) : "Menu");
string line;
// Reads until standard input ends (ReadLine gives null) or a line that is "quit" once trimmed.
// Blank lines are skipped because splitting with RemoveEmptyEntries leaves no words.
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        if (words.Length > 0)
        {
            // The command gets its other words as arguments and also the rest of the line after
            // the command word, so names with spaces stay whole: "press Start Game" gives rest
            // "Start Game".
            Run(words[0], words.Skip(1).ToArray(), line.Trim().Substring(words[0].Length).Trim());
        }
    }
    catch (Exception e)
    {
        // Reflection wraps a thrown exception in an outer one, so the inner message is printed. A
        // failing command, including one short of arguments, only prints a message, and the loop
        // reads on.
        Console.WriteLine((e.InnerException ?? e).Message);
    }
}

static void Run(string command, string[] a, string rest)
{
    switch (command)
    {
        // The click is taken only by the next frame, so one frame is run at once to deliver it.
        case "click": Host.Click(Number(a[0]), Number(a[1])); Host.Frame(); break;
        case "press": Player.Press(rest); break;
        case "key": Host.Keys.Add(Enum.Parse<KeyCode>(a[0])); break;
        case "release": Host.Keys.Remove(Enum.Parse<KeyCode>(a[0])); break;
        case "axis": Host.Axes[a[0]] = Number(a[1]); break;
        // Runs seconds times 60 frames, rounded: "wait 0.5" is 30 frames.
        case "wait": Host.Run(Number(a[0])); break;
        case "gui":
            foreach (var call in Host.Gui)
            {
                Console.WriteLine($"{call.Kind} \"{call.Text}\" {call.Style?.name} {call.Rect}");
            }
            break;
        case "gizmos":
            Host.DrawGizmos();
            Host.GizmoCalls.ForEach(Console.WriteLine);
            break;
        case "send":
            foreach (var component in Find(a[0]).GetComponents<Component>())
            {
                // Every component with a public parameterless method of that name gets it called;
                // components without one are skipped.
                component.GetType().GetMethod(a[1], Type.EmptyTypes)?.Invoke(component, null);
            }
            break;
        case "pref": PlayerPrefs.SetInt(a[0], (int)Number(a[1])); break;
        case "set":
            // The second argument is written as Class.field. The first component whose class name
            // matches gets that public field set. Enum fields parse by member name, others convert
            // with invariant culture.
            var parts = a[1].Split('.');
            var target = Find(a[0]).GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == parts[0])
                ?? throw new ArgumentException("no component " + parts[0]);
            var field = target.GetType().GetField(parts[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                ?? throw new ArgumentException("no field " + a[1]);
            field.SetValue(target, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, a[2]) : Convert.ChangeType(a[2], field.FieldType, CultureInfo.InvariantCulture));
            break;
        case "show":
            var shown = Find(a[0]);
            Console.WriteLine($"{shown.name} at {shown.transform.position}, active {shown.activeSelf}");
            foreach (var component in shown.GetComponents<Component>())
            {
                var type = component.GetType();
                // Lists public fields, then properties declared below Component itself, so the
                // properties of Component and Object are left out.
                foreach (var member in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Cast<MemberInfo>()
                    .Concat(type.GetProperties().Where(p => p.DeclaringType.IsSubclassOf(typeof(Component)))))
                {
                    var value = member is FieldInfo f ? f.GetValue(component) : ((PropertyInfo)member).GetValue(component);
                    Console.WriteLine($"{type.Name}.{member.Name} = {Show(value)}");
                }
            }
            break;
        case "scene": Host.Load(rest); break;
        case "shoot": Player.Shoot(a[0], new Vector3(Number(a[1]), Number(a[2]), Number(a[3]))); break;
        default: Console.WriteLine("unknown command: " + command); break;
    }
}

// Invariant culture, so "1.5" parses the same whatever the machine's locale.
static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

// Host.Objects holds inactive objects too; with duplicate names the first one listed wins.
static GameObject Find(string name) => Host.Objects.Find(o => o.name == name) ?? throw new ArgumentException("no object " + name);

// String is matched before IEnumerable, or text would print as a list of characters; a Unity
// object that tests false prints as null.
static string Show(object value) => value switch
{
    null => "null",
    UnityEngine.Object obj => obj ? obj.name : "null",
    GUIStyle style => style.name,
    string text => text,
    IEnumerable items => "[" + string.Join(", ", items.Cast<object>().Select(Show)) + "]",
    _ => Convert.ToString(value, CultureInfo.InvariantCulture),
};
