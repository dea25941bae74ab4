using System;
using System.Reflection;

/// <summary>Reads a field down a dotted path (from an object, or a type's statics) where the game keeps no handle.</summary>
static class Probe
{
    public static object Get(object o, string path) { return GameRun.Field(o, path.Split('.')); }

    public static object Gsm(GameRun run) { return Get(run, "game.gamestatemanager"); }
}
