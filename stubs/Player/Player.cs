// Stand-in for the Unity player: puts the first scene's component on a new GameObject and runs frames,
// reading commands from a script (or standard input). The game's log goes to Player.log; errors are shown too.
using System;
using System.IO;
using System.Text;
using UnityEngine;

public static class Player
{
    public static int Main(string[] args)
    {
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        TextWriter output = Console.Out;
        StreamWriter log = new StreamWriter("Player.log");
        log.AutoFlush = true;
        Console.SetOut(log);
        Application.logMessageReceived += (type, text) =>
        {
            if (type != LogType.Log && type != LogType.Warning)
            {
                output.WriteLine("[" + type + "] " + text);
            }
        };
        new GameObject("GameStart").AddComponent<GameStart>();
        string line;
        int failed = 0;
        while ((line = input.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            output.WriteLine("> " + line);
            string error = Run(line, output);
            if (error != null)
            {
                output.WriteLine("! " + error);
                failed++;
            }
        }
        return failed == 0 ? 0 : 1;
    }

    // Runs one command; answers an error text, or null.
    private static string Run(string line, TextWriter output)
    {
        string[] parts = line.Split(new[] { ' ' }, 2);
        string rest = parts.Length > 1 ? parts[1].Trim() : "";
        switch (parts[0])
        {
            case "frames":
                EngineLoop.Run(int.Parse(rest));
                return null;
            case "click":
                {
                    GameObject go = Find(rest);
                    if (go == null)
                    {
                        return "no object " + rest;
                    }
                    // A tap hits an object through its collider: one switched off takes no tap.
                    Collider collider = go.GetComponent<Collider>();
                    if (collider != null && !collider.enabled)
                    {
                        output.WriteLine("  (its collider is off: the tap is not taken)");
                        return null;
                    }
                    // NGUI's UICamera finds the tapped object by a raycast and sends OnPress
                    // before OnClick; here only OnClick is sent, straight to the named object, so
                    // OnPress and onPress handlers are not reached by a click.
                    go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                    return null;
                }
            case "type":
                {
                    // PATH may hold spaces: the longest leading part that names an input is the path. The text is
                    // typed into the selected input and confirmed.
                    for (int i = rest.Length; i > 0; i = rest.LastIndexOf(' ', i - 1))
                    {
                        GameObject go = GameObject.Find(rest.Substring(0, i));
                        UIInput inputField = go == null ? null : go.GetComponent<UIInput>();
                        if (inputField != null)
                        {
                            inputField.selected = true;
                            inputField.text = i < rest.Length ? rest.Substring(i + 1) : "";
                            inputField.Submit();
                            return null;
                        }
                    }
                    return "no input " + rest;
                }
            case "reply":
            case "push":
                {
                    // PROTOCOL CODE TYPE JSON; TYPE "-" is no body.
                    string[] p = rest.Split(new[] { ' ' }, 4);
                    string type = p.Length > 2 && p[2] != "-" ? p[2] : "";
                    string json = p.Length > 3 ? p[3] : "{}";
                    if (parts[0] == "reply")
                    {
                        GameServer.Server.Ins.Queue(p[0], int.Parse(p[1]), type, json);
                    }
                    else
                    {
                        GameServer.Server.Ins.Push(p[0], int.Parse(p[1]), type, json);
                    }
                    return null;
                }
            case "pause":
            case "focus":
                {
                    // The app goes to background (pause on / focus off) or comes back: every live object hears it.
                    EngineLoop.BroadcastAll(parts[0] == "pause" ? "OnApplicationPause" : "OnApplicationFocus", rest == "on");
                    return null;
                }
            case "update":
                {
                    // BUILD VERSION SUBVERSION: the newest client build and resource version the update server reports.
                    string[] p = rest.Split(' ');
                    Version build;
                    int subVersion;
                    if (p.Length != 3 || !Version.TryParse(p[0], out build) || !int.TryParse(p[2], out subVersion))
                    {
                        return "update takes BUILD VERSION SUBVERSION, e.g. update 1.1 2 3";
                    }
                    UpdateServer.Server.Ins.Publish(p[0], p[1], subVersion);
                    return null;
                }
            case "network":
                {
                    // The phone's network: none, mobile (carrier data) or wifi.
                    switch (rest)
                    {
                        case "none":
                            // Unity's Application.internetReachability is read-only and reports
                            // the device's real network; here it is assigned, so a script can
                            // switch the network between frames.
                            Application.internetReachability = NetworkReachability.NotReachable;
                            return null;
                        case "mobile":
                            Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
                            return null;
                        case "wifi":
                            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
                            return null;
                    }
                    return "network takes none, mobile or wifi";
                }
            case "dump":
                {
                    StringBuilder sb = new StringBuilder();
                    if (rest.Length > 0)
                    {
                        GameObject go = Find(rest);
                        if (go == null)
                        {
                            return "no object " + rest;
                        }
                        Dump(go.transform, 0, sb);
                    }
                    else
                    {
                        foreach (GameObject go in EngineLoop.LiveObjects())
                        {
                            if (go.transform.parent == null && go.activeInHierarchy)
                            {
                                Dump(go.transform, 0, sb);
                            }
                        }
                    }
                    output.Write(sb.ToString());
                    return null;
                }
            default:
                return "unknown command " + parts[0];
        }
    }

    // PATH as GameObject.Find takes it; a name ending in #N is the N-th of the same-named children (a tap by position).
    private static GameObject Find(string path)
    {
        int hash = path.IndexOf('#');
        if (hash < 0)
        {
            return GameObject.Find(path);
        }
        int cut = path.LastIndexOf('/', hash);
        GameObject go = cut < 0 ? null : GameObject.Find(path.Substring(0, cut));
        if (go == null)
        {
            return null;
        }
        foreach (string part in path.Substring(cut + 1).Split('/'))
        {
            string name = part;
            int n = 1;
            int h = part.LastIndexOf('#');
            if (h >= 0 && int.TryParse(part.Substring(h + 1), out n))
            {
                name = part.Substring(0, h);
            }
            Transform found = null;
            for (int i = 0; i < go.transform.childCount && found == null; i++)
            {
                Transform c = go.transform.GetChild(i);
                if (c.name == name && c.gameObject.activeInHierarchy && --n == 0)
                {
                    found = c;
                }
            }
            if (found == null)
            {
                return null;
            }
            go = found.gameObject;
        }
        return go;
    }

    // An active object and its active children, with the text of their labels, sprites and inputs, their buttons switched off
    // and the value of their sliders.
    private static void Dump(Transform t, int depth, StringBuilder sb)
    {
        sb.Append(' ', depth * 2).Append(t.name);
        UIInput inputField = t.GetComponent<UIInput>();
        UILabel label = t.GetComponent<UILabel>();
        UISprite sprite = t.GetComponent<UISprite>();
        if (inputField != null)
        {
            sb.Append(" [input \"").Append(inputField.text).Append("\"]");
        }
        else if (label != null && label.text.Length > 0)
        {
            sb.Append(" [label \"").Append(label.text).Append("\"]");
        }
        if (sprite != null && sprite.spriteName.Length > 0)
        {
            sb.Append(" [sprite ").Append(sprite.spriteName).Append("]");
        }
        UIButton button = t.GetComponent<UIButton>();
        if (button != null && !button.isEnabled)
        {
            sb.Append(" [disabled]");
        }
        UISlider slider = t.GetComponent<UISlider>();
        if (slider != null)
        {
            sb.Append(" [slider ").Append(slider.sliderValue.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).Append("]");
        }
        sb.Append('\n');
        for (int i = 0; i < t.childCount; i++)
        {
            Transform c = t.GetChild(i);
            if (c.gameObject.activeSelf)
            {
                Dump(c, depth + 1, sb);
            }
        }
    }
}
