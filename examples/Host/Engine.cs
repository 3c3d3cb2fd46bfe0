/*
 * Runs the game outside the editor by making the engine's calls itself. Start builds the GameMain
 * object, sets its platform and sends Awake then Start. Step sets Time.deltaTime and sends Update
 * then LateUpdate to each object that carries a MonoBehaviour, and Wait repeats Step in 0.1-second
 * frames. Find locates a named object inside the panels under the root called UIRoot, searching
 * the last layer and the last panel first; Click and Type act on what it returns. Screen prints
 * every active object from every root as an indented text tree. Find needs a root object named
 * UIRoot to exist.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the game: starts the scene's start object, steps frames, delivers clicks and typing
/// to the top-most open panel, and prints the screen.
/// </summary>
public static class Engine
{
    /// <summary>
    /// Frame length Program steps after every command; 0.02 seconds is 50 frames a second.
    /// </summary>
    public const float FrameTime = 0.02f;
    /// <summary>
    /// Frame length inside Wait: a 1-second wait runs 10 steps, not 50 at FrameTime.
    /// </summary>
    public const float WaitFrameTime = 0.1f;

    /// <summary>The scene's start object with its inspector field set, then Awake and Start.</summary>
    public static GameMain Start(AppPlatformType platform)
    {
        var go = new GameObject("GameMain");
        var main = go.AddComponent<GameMain>();
        // Set before Awake is sent, so Awake and Start already see the platform, as they would an
        // inspector value.
        main.AppPlatformType = platform;
        go.SendMessage("Awake");
        go.SendMessage("Start");
        return main;
    }

    /// <summary>One frame: Update, then LateUpdate, on every active object with MonoBehaviours.</summary>
    public static void Step(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        // Each GameObject appears once even with several behaviours, so it gets one message per
        // frame. The list is taken before any Update runs, so objects made during this frame are
        // first stepped on the next.
        var objects = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().Select(b => b.gameObject).Distinct().ToList();
        // Every Update finishes before any LateUpdate starts.
        objects.ForEach(go => go.SendMessage("Update"));
        objects.ForEach(go => go.SendMessage("LateUpdate"));
    }

    public static void Wait(float seconds)
    {
        // The 0.001 margin absorbs float drift in the summed steps: Wait(0.3) runs 3 steps,
        // Wait(0.25) runs 2, and any wait under 0.1 runs none.
        for (float time = WaitFrameTime; time <= seconds + 0.001f; time += WaitFrameTime)
        {
            Step(WaitFrameTime);
        }
    }

    /// <summary>Opens a panel; an integer argument is a long, one with a '.' a float, any other a string.</summary>
    public static IPanel Open(string panelType, params string[] args)
    {
        // The name is looked up in GameMain's assembly and must be the full type name, namespace
        // included; an unknown name throws, and Program reports it as an error.
        Type type = typeof(GameMain).Assembly.GetType(panelType) ?? throw new ArgumentException("No panel " + panelType);
        // The '.' test comes first: "1.5" becomes 1.5f, "42" and "-3" become longs, "abc" stays a
        // string, and a dotted non-number such as "a.b" throws from float.Parse. ActorPanel
        // unboxes args[0] as a long, so its id must be typed as an integer.
        object[] values = args.Select(arg => arg.Contains('.') ? (object)float.Parse(arg, CultureInfo.InvariantCulture)
            : long.TryParse(arg, out long number) ? number : (object)arg).ToArray();
        // Every panel opened this way goes on the PopPanel layer.
        return Singleton<UIManager>.Instance.Open(type, LayerType.PopPanel, values);
    }

    /// <summary>The active object at that path (names split by '/', each below the one before) in the top-most
    /// open panel that has one.</summary>
    public static GameObject Find(string path)
    {
        Transform uiRoot = Roots().FirstOrDefault(root => root.gameObject.name == "UIRoot");
        // Later children are searched first, both among layers and among the panels in a layer, so
        // the last-added panel wins when several hold a match.
        for (int layer = uiRoot.childCount - 1; layer >= 0; layer--)
        {
            Transform panels = uiRoot.GetChild(layer);
            for (int i = panels.childCount - 1; i >= 0; i--)
            {
                Transform found = panels.GetChild(i);
                // Each segment is searched depth-first among the active descendants of the
                // previous match, starting from the panel, so the panel's own name never matches.
                // An inactive panel, or a segment that finds nothing, leaves found null for all
                // later segments.
                foreach (string name in path.Split('/'))
                {
                    found = found != null && found.gameObject.activeSelf ? FindActive(found, name) : null;
                }
                if (found != null)
                {
                    return found.gameObject;
                }
            }
        }
        // Null when no panel holds the path; Click and Type then return false.
        return null;
    }

    public static bool Click(string path)
    {
        GameObject go = Find(path);
        if (go == null)
        {
            return false;
        }
        foreach (var handler in go.GetComponents<IPointerClickHandler>())
        {
            // Every IPointerClickHandler on the object gets a new, empty PointerEventData; the
            // result is true even when the object has no handler.
            handler.OnPointerClick(new PointerEventData());
        }
        return true;
    }

    public static bool Type(string path, string text)
    {
        InputField input = Find(path)?.GetComponent<InputField>();
        if (input != null)
        {
            input.text = text;
        }
        // False only when no object was found or the object has no InputField.
        return input != null;
    }

    /// <summary>Every active object, indented by nesting, with its texts, switched-off components, grey and scale.</summary>
    public static string Screen()
    {
        var text = new StringBuilder();
        foreach (Transform root in Roots())
        {
            Print(root, 0, text);
        }
        return text.ToString();
    }

    private static Transform[] Roots()
    {
        // Scene roots are the transforms with no parent. Print skips the inactive ones, such as
        // the inactive Cache object that GameResMgr creates.
        return UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null).ToArray();
    }

    private static Transform FindActive(Transform parent, string name)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            // Inactive children are skipped with their subtrees. A name match returns before its
            // own children are searched; otherwise the child's subtree is searched before its next
            // sibling.
            Transform found = !child.gameObject.activeSelf ? null : child.gameObject.name == name ? child : FindActive(child, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    private static void Print(Transform transform, int depth, StringBuilder text)
    {
        GameObject go = transform.gameObject;
        // An inactive object hides its whole subtree from the print.
        if (!go.activeSelf)
        {
            return;
        }
        // Two spaces of indent per depth.
        text.Append(new string(' ', depth * 2)).Append(go.name);
        foreach (var behaviour in go.GetComponents<Behaviour>())
        {
            if (!behaviour.enabled)
            {
                // A disabled behaviour prints as its type name with "off", e.g. " (Button off)",
                // and its text or input value is then left out.
                text.Append(" (").Append(behaviour.GetType().Name).Append(" off)");
            }
            else if (behaviour is Text)
            {
                // Newlines become " | ", so each object stays on one output line.
                text.Append(" \"").Append(((Text)behaviour).text.Replace("\n", " | ")).Append('"');
            }
            else if (behaviour is InputField)
            {
                text.Append(" [").Append(((InputField)behaviour).text).Append(']');
            }
            // Checked apart from the enabled test, so a disabled grey graphic prints both "off"
            // and "(grey)"; only an exact match with Color.gray counts.
            if (behaviour is Graphic && ((Graphic)behaviour).color.Equals(Color.gray))
            {
                text.Append(" (grey)");
            }
        }
        if (transform.localScale.x != 1)
        {
            // Only the x scale is read: 0.5 prints scale=0.5, and 0.333 prints scale=0.33.
            text.Append(" scale=").Append(transform.localScale.x.ToString("0.##", CultureInfo.InvariantCulture));
        }
        text.AppendLine();
        for (int i = 0; i < transform.childCount; i++)
        {
            Print(transform.GetChild(i), depth + 1, text);
        }
    }
}
