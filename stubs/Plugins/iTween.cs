// Replacement for the iTween tween plug-in, written from its callers, not the plug-in's code. A
// tween is a component on its target that moves the local position, scale or Euler angles from
// where they are when it starts to the x, y, z given (axes not given stay). Every caller tweens in
// local space, so the stand-in's transforms give no other and isLocal is not read.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutQuad, easeInCubic, easeInBack }

    public enum LoopType { none, pingPong }

    static readonly string[] Axes = { "x", "y", "z" };
    string kind;
    Hashtable args;
    float elapsed;
    bool running;
    Vector3 from, to;

    /// <summary>Pairs of key and value; keys are read whatever their case.</summary>
    public static Hashtable Hash(params object[] pairs)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int n = 0; n + 1 < pairs.Length; n += 2)
            table[pairs[n]] = pairs[n + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);

    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);

    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = new Hashtable(args, StringComparer.OrdinalIgnoreCase);
    }

    float Number(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    Vector3 Value
    {
        get => kind == "move" ? transform.localPosition : kind == "scale" ? transform.localScale : transform.localEulerAngles;
        set
        {
            if (kind == "move") transform.localPosition = value;
            else if (kind == "scale") transform.localScale = value;
            else transform.localEulerAngles = value;
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float delay = Number("delay", 0), time = Number("time", 1);
        if (!running && (elapsed < delay || !Begin()))
            return;
        // pingPong runs there and back without end; a plain tween lands, allowing for the rounding
        // of summed frame times.
        float run = elapsed - delay;
        bool loops = args["looptype"] is LoopType.pingPong;
        float progress = loops ? 1 - Math.Abs(run / time % 2 - 1) : run >= time - Engine.Slack ? 1 : run / time;
        float eased = Ease(args["easetype"] is EaseType ease ? ease : EaseType.linear, progress);
        Vector3 value = new Vector3();
        for (int axis = 0; axis < 3; axis++)
            value[axis] = from[axis] + (to[axis] - from[axis]) * eased;
        Value = value;
        if (loops || progress < 1)
            return;
        running = false;
        Destroy(this);
        if (args["oncomplete"] is string message)
            (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message);
    }

    /// <summary>
    /// Starts the tween once its delay is over. A running tween of the same kind on the object
    /// keeps going if it was asked with the same arguments, and this one is dropped, so a call
    /// repeated every frame does not restart it; otherwise this one takes over.
    /// </summary>
    bool Begin()
    {
        foreach (iTween other in gameObject.GetComponents<iTween>().Where(t => t.running && t.kind == kind))
        {
            if (other.args.Count == args.Count && args.Keys.Cast<object>().All(k => Equals(args[k], other.args[k])))
            {
                Destroy(this);
                return false;
            }
            other.running = false;
            Destroy(other);
        }
        from = to = Value;
        for (int axis = 0; axis < 3; axis++)
            if (args.ContainsKey(Axes[axis]))
                to[axis] = kind == "rotate" ? from[axis] + Turn(from[axis], Number(Axes[axis], 0)) : Number(Axes[axis], 0);
        return running = true;
    }

    /// <summary>The shortest turn from one angle to another, in [-180, 180).</summary>
    static float Turn(float from, float to) => ((to - from) % 360 + 540) % 360 - 180;

    static float Ease(EaseType ease, float t)
    {
        switch (ease)
        {
            case EaseType.easeOutQuad: return 1 - (1 - t) * (1 - t);
            case EaseType.easeInCubic: return t * t * t;
            case EaseType.easeInBack: return t * t * (2.70158f * t - 1.70158f);
            default: return t;
        }
    }
}
