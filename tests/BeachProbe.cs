using System;
using System.Reflection;
using FendeMex;
using Xunit.Abstractions;

static class Probe
{
    public static object Get(object o, string path)
    {
        foreach (string name in path.Split('.'))
        {
            if (o == null) return null;
            Type t = o as Type ?? o.GetType();
            object inst = o is Type ? null : o;
            FieldInfo f = null;
            for (Type tt = t; tt != null && f == null; tt = tt.BaseType)
                f = tt.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            if (f != null) { o = f.GetValue(inst); continue; }
            PropertyInfo p = t.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            o = p?.GetValue(inst);
        }
        return o;
    }
    public static object Gsm(GameRun run) { return Get(Get(run, "game"), "gamestatemanager"); }
    public static void Show(GameRun run, params string[] paths)
    {
        object g = Gsm(run);
        string s = Game1.gamestate + ":";
        foreach (string p in paths) s += " " + p + "=" + Get(g, p);
        Console.WriteLine(s);
    }
}
