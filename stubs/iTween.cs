// A small working replacement for the iTween library, not iTween's code: only the members the
// game's scripts call. A tween is a component on the object it tweens, so it ends with its object;
// the engine advances tweens once a frame, after the coroutines (LateUpdate). Keys are read without
// regard to case, numbers may be int, float or double, and tweens move evenly (easetype is ignored).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum LoopType { none, loop, pingPong }

    string kind;
    Hashtable args;
    float delay, time, waited, elapsed;
    LoopType looptype;
    bool running, done;
    Vector3 from, to;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    /// <summary>To the world position x, y, z; axes not given keep their value.</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, "move", args);
    }

    /// <summary>To the local scale "scale" (or x, y, z).</summary>
    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, "scale", args);
    }

    /// <summary>To the euler angles x, y, z.</summary>
    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, "rotate", args);
    }

    /// <summary>Shakes the rotation by up to "amount" degrees, fading to nothing, and ends where it started.</summary>
    public static void ShakeRotation(GameObject target, Hashtable args)
    {
        Launch(target, "shake", args);
    }

    /// <summary>No tween: each call moves the scale toward "scale" by deltaTime/time of the distance left.</summary>
    public static void ScaleUpdate(GameObject target, Hashtable args)
    {
        Vector3 scale = target.transform.localScale;
        target.transform.localScale = scale + ((Vector3)args["scale"] - scale) * (Time.deltaTime / Number(args, "time", 1f));
    }

    /// <summary>Ends every tween on the object, without its oncomplete.</summary>
    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            tween.End();
        }
    }

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.delay = Number(args, "delay", 0f);
        tween.time = Number(args, "time", 1f);
        tween.looptype = args["looptype"] is LoopType loop ? loop : LoopType.none;
    }

    static float Number(Hashtable args, string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    void LateUpdate()
    {
        if (done)
        {
            return;
        }
        if (!running)
        {
            waited += Time.deltaTime;
            if (waited + 0.0001f >= delay)
            {
                Begin();
            }
            return;
        }
        elapsed += Time.deltaTime;
        float p = elapsed / time;
        if (looptype == LoopType.loop)
        {
            p %= 1f;
        }
        else if (looptype == LoopType.pingPong)
        {
            p %= 2f;
            p = p > 1f ? 2f - p : p;
        }
        else if (p >= 1f)
        {
            Apply(1f);
            End();
            if (args["oncomplete"] is string method)
            {
                ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(method);
            }
            return;
        }
        Apply(p);
    }

    /// <summary>
    /// The tween starts after its delay and takes its start value then. A running tween of the
    /// same kind on the object ends, unless it was made with the very same arguments: then this one
    /// is dropped and that one goes on (scripts call some tweens every frame).
    /// </summary>
    void Begin()
    {
        foreach (iTween other in gameObject.GetComponents<iTween>())
        {
            if (other != this && other.running && !other.done && other.kind == kind)
            {
                if (Same(other.args))
                {
                    End();
                    return;
                }
                other.End();
            }
        }
        running = true;
        from = Value();
        if (kind == "shake")
        {
            to = (Vector3)args["amount"];
        }
        else
        {
            to = kind == "scale" && args.ContainsKey("scale") ? (Vector3)args["scale"] : new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), Number(args, "z", from.z));
        }
    }

    bool Same(Hashtable other)
    {
        if (other.Count != args.Count)
        {
            return false;
        }
        foreach (DictionaryEntry entry in args)
        {
            if (!Equals(entry.Value, other[entry.Key]))
            {
                return false;
            }
        }
        return true;
    }

    void Apply(float p)
    {
        Vector3 value = kind == "shake" ? from + to * ((1f - p) * (float)Math.Sin(elapsed * 40f)) : from + (to - from) * p;
        if (kind == "move")
        {
            transform.position = value;
        }
        else if (kind == "scale")
        {
            transform.localScale = value;
        }
        else
        {
            transform.localEulerAngles = value;
        }
    }

    Vector3 Value()
    {
        return kind == "move" ? transform.position : kind == "scale" ? transform.localScale : transform.localEulerAngles;
    }

    void End()
    {
        done = true;
        Destroy(this);
    }
}
