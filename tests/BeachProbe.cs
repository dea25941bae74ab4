using System;
using System.Reflection;

/// <summary>Reads a field down a dotted path (from an object, or a type's statics) where the game keeps no handle.</summary>
static class Probe
{
    public static object Get(object o, string path)
    {
        foreach (string name in path.Split('.'))
        {
            if (o == null) return null;
            Type t = o as Type ?? o.GetType();
            FieldInfo f = null;
            for (Type b = t; b != null && f == null; b = b.BaseType)
                f = b.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            o = f.GetValue(o is Type ? null : o);
        }
        return o;
    }

    public static object Gsm(GameRun run) { return Get(run, "game.gamestatemanager"); }
}
