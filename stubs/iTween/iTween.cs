// Stand-in for iTween, a small working replacement written from the scripts' calls: MoveTo,
// ScaleTo, RotateTo and RotateBy with the keys they use (x, y, z, position, path, time, speed,
// islocal, easetype, looptype), run over the engine's frames. A new tween of the same kind on an
// object replaces the one running there.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
    public enum EaseType { linear, spring, easeInOutBounce }
    public enum LoopType { none, loop, pingPong }

    static readonly List<iTween> running = new List<iTween>();

    GameObject target;
    string kind;
    Action<Vector3> set;
    Vector3[] points;
    float time;
    EaseType ease;
    LoopType loop;
    double start = Time.now;
    bool forward = true;

    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        var t = target.transform;
        bool local = args.ContainsKey("islocal") && (bool)args["islocal"];
        Action<Vector3> set = v => { if (local) t.localPosition = v; else t.position = v; };
        var from = local ? t.localPosition : t.position;
        Vector3[] points;
        if (args["path"] is Vector3[] path) points = new[] { from }.Concat(path).ToArray();
        else points = new[] { from, args.ContainsKey("position") ? (Vector3)args["position"] : Target(from, args) };
        Launch(target, "move", set, points, args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        var t = target.transform;
        Launch(target, "scale", v => t.localScale = v, new[] { t.localScale, Target(t.localScale, args) }, args);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        var t = target.transform;
        var from = t.eulerAngles;
        var to = Target(from, args);
        to = new Vector3(from.x + Wrap(to.x - from.x), from.y + Wrap(to.y - from.y), from.z + Wrap(to.z - from.z));
        Launch(target, "rotate", v => t.eulerAngles = v, new[] { from, to }, args);
    }

    /// <summary>Turns by the given amounts, in whole turns (1 = 360 degrees).</summary>
    public static void RotateBy(GameObject target, Hashtable args)
    {
        var t = target.transform;
        var from = t.eulerAngles;
        var by = Target(Vector3.zero, args) * 360f;
        Launch(target, "rotate", v => t.eulerAngles = v, new[] { from, from + by }, args);
    }

    static float Wrap(float a) { a %= 360f; return a > 180f ? a - 360f : a < -180f ? a + 360f : a; }

    static Vector3 Target(Vector3 from, Hashtable args)
    {
        return new Vector3(args.ContainsKey("x") ? Convert.ToSingle(args["x"]) : from.x,
                           args.ContainsKey("y") ? Convert.ToSingle(args["y"]) : from.y,
                           args.ContainsKey("z") ? Convert.ToSingle(args["z"]) : from.z);
    }

    static void Launch(GameObject target, string kind, Action<Vector3> set, Vector3[] points, Hashtable args)
    {
        float time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        if (args.ContainsKey("speed"))
        {
            float length = 0;
            for (int i = 1; i < points.Length; i++) length += (points[i] - points[i - 1]).magnitude;
            time = length / Convert.ToSingle(args["speed"]);
        }
        running.RemoveAll(r => r.target == target && r.kind == kind);
        // With no easetype the tween runs linear here, unlike iTween, whose default ease is
        // easeOutExpo.
        running.Add(new iTween
        {
            target = target, kind = kind, set = set, points = points, time = time,
            ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear,
            loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none,
        });
    }

    internal static void UpdateAll()
    {
        foreach (var r in running.ToArray())
            if (!r.Update()) running.Remove(r);
    }

    bool Update()
    {
        if (!target) return false;
        double t = time <= 0 ? 1 : Math.Min(1, (Time.now - start) / time);
        if (t > 1 - 1e-6) t = 1;
        set(At(Curve(forward ? t : 1 - t)));
        if (t < 1) return true;
        if (loop == LoopType.none) return false;
        start = Time.now;
        if (loop == LoopType.pingPong) forward = !forward;
        return true;
    }

    /// <summary>The point at a fraction k of the way along the points (k may overshoot).</summary>
    Vector3 At(double k)
    {
        if (points.Length == 2) return points[0] + (points[1] - points[0]) * (float)k;
        // A path of three or more points is followed along straight segments here, unlike iTween,
        // which moves along a curved spline through them, and k is clamped to 0..1 so overshooting
        // eases stop at the ends; e.g. (0,0,0), (3,0,0), (3,4,0) at k = 0.5 gives length 7 and d =
        // 3.5, which passes the first segment and lands 0.5 into the second, at (3,0.5,0).
        float length = 0;
        for (int i = 1; i < points.Length; i++) length += (points[i] - points[i - 1]).magnitude;
        double d = Math.Max(0, Math.Min(1, k)) * length;
        for (int i = 1; i < points.Length; i++)
        {
            float seg = (points[i] - points[i - 1]).magnitude;
            if (d <= seg || i == points.Length - 1) return points[i - 1] + (points[i] - points[i - 1]) * (seg == 0 ? 1f : (float)(d / seg));
            d -= seg;
        }
        return points[points.Length - 1];
    }

    double Curve(double t)
    {
        switch (ease)
        {
            case EaseType.spring: return 1 - Math.Cos(t * Math.PI * 2.5) * Math.Pow(1 - t, 2);
            case EaseType.easeInOutBounce:
                return t < 0.5 ? (1 - DG.Tweening.Tween.Bounce(1 - 2 * t)) / 2 : (1 + DG.Tweening.Tween.Bounce(2 * t - 1)) / 2;
            default: return t;
        }
    }
}

/// <summary>A named list of points that move_path follows.</summary>
public class iTweenPath : MonoBehaviour
{
    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    public static Vector3[] GetPath(string requestedName)
    {
        foreach (var go in Engine.SceneObjects())
            if (go.GetComponent<iTweenPath>() is iTweenPath p && p.pathName == requestedName) return p.nodes.ToArray();
        Debug.Log("iTweenPath: the scene holds no path called " + requestedName + ".");
        return null;
    }
}
