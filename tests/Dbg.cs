using System;
using System.Reflection;
using FendeMex;
using Xunit;
using Xunit.Abstractions;
public static class Dbg
{
    public static object F(object o, string path)
    {
        foreach (string n in path.Split('.'))
        {
            if (o == null) return null;
            Type t = o as Type ?? o.GetType();
            object inst = o is Type ? null : o;
            FieldInfo f = null;
            for (Type s = t; s != null && f == null; s = s.BaseType)
                f = s.GetField(n, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            o = f.GetValue(inst);
        }
        return o;
    }
    public static object GSM() { return F(typeof(Game1), "gamestatemanager"); }
}
