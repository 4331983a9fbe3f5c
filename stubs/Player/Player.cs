// Stand-in for the Unity player: puts the first scene's component on a new GameObject and runs frames,
// reading commands from a script (or standard input).
using System;
using System.IO;
using System.Text;
using UnityEngine;

public static class Player
{
    public static int Main(string[] args)
    {
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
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
            Console.WriteLine("> " + line);
            string error = Run(line);
            if (error != null)
            {
                Console.WriteLine("! " + error);
                failed++;
            }
        }
        return failed == 0 ? 0 : 1;
    }

    // Runs one command; answers an error text, or null.
    private static string Run(string line)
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
                    GameObject go = GameObject.Find(rest);
                    if (go == null)
                    {
                        return "no object " + rest;
                    }
                    go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                    return null;
                }
            case "type":
                {
                    string[] p = rest.Split(new[] { ' ' }, 2);
                    GameObject go = GameObject.Find(p[0]);
                    UIInput inputField = go == null ? null : go.GetComponent<UIInput>();
                    if (inputField == null)
                    {
                        return "no input " + p[0];
                    }
                    inputField.text = p.Length > 1 ? p[1] : "";
                    return null;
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
            case "dump":
                {
                    StringBuilder sb = new StringBuilder();
                    if (rest.Length > 0)
                    {
                        GameObject go = GameObject.Find(rest);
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
                    Console.Write(sb.ToString());
                    return null;
                }
            default:
                return "unknown command " + parts[0];
        }
    }

    // An active object and its active children, with the text of their labels, sprites and inputs.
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
