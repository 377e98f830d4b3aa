// Stand-in for iTween: a small working replacement written from this game's calls. Each tween is a
// component on its target that eases x and y (and z, for RotateBy) over time in Update, loops or
// ping-pongs when asked, and sends its oncomplete message when it ends.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInBounce, easeOutBounce, easeInElastic, easeOutElastic }
    public enum LoopType { none, loop, pingPong }

    Hashtable args;
    Func<Vector3> read;
    Action<Vector3> write;
    bool by, paused, begun, backward;
    float time, delay, elapsed;
    Vector3 from, to;

    /// <summary>Keys are read case-insensitively.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        if (args["islocal"] is true) Launch(target, args, () => t.localPosition, v => t.localPosition = v, false);
        else Launch(target, args, () => t.position, v => t.position = v, false);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        Launch(target, args, () => t.localScale, v => t.localScale = v, false);
    }

    /// <summary>Turns by the given amounts, in whole turns.</summary>
    public static void RotateBy(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        Launch(target, args, () => t.localEulerAngles, v => t.localEulerAngles = v, true);
    }

    public static void Pause(GameObject target) { foreach (iTween tween in target.GetComponents<iTween>()) tween.paused = true; }
    public static void Resume(GameObject target) { foreach (iTween tween in target.GetComponents<iTween>()) tween.paused = false; }
    public static void Stop(GameObject target) { foreach (iTween tween in target.GetComponents<iTween>()) Destroy(tween); }

    static void Launch(GameObject target, Hashtable args, Func<Vector3> read, Action<Vector3> write, bool by)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.read = read;
        tween.write = write;
        tween.by = by;
        tween.time = Number("time", 1, args);
        tween.delay = Number("delay", 0, args);
    }

    static float Number(string key, float fallback, Hashtable args) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

    void Update()
    {
        if (paused) return;
        if (delay > 0)
        {
            delay -= Time.deltaTime;
            return;
        }
        if (!begun)
        {
            begun = true;
            from = read();
            to = new Vector3(Goal("x", from.x), Goal("y", from.y), Goal("z", from.z));
        }
        elapsed += Time.deltaTime;
        float done = time <= 0 ? 1 : Math.Min(elapsed / time, 1);
        float eased = Ease(args["easetype"] is EaseType type ? type : EaseType.linear, backward ? 1 - done : done);
        write(new Vector3(from.x + (to.x - from.x) * eased, from.y + (to.y - from.y) * eased, from.z + (to.z - from.z) * eased));
        if (done < 1) return;
        LoopType loop = args["looptype"] is LoopType l ? l : LoopType.none;
        if (loop != LoopType.none)
        {
            elapsed = 0;
            backward = loop == LoopType.pingPong && !backward;
            return;
        }
        Destroy(this);
        (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(args["oncomplete"] as string);
    }

    float Goal(string axis, float start)
    {
        if (!args.ContainsKey(axis)) return start;
        return by ? start + 360 * Number(axis, 0, args) : Number(axis, 0, args);
    }

    static float Ease(EaseType type, float t)
    {
        switch (type)
        {
            case EaseType.easeOutBounce: return Bounce(t);
            case EaseType.easeInBounce: return 1 - Bounce(1 - t);
            case EaseType.easeOutElastic: return t <= 0 || t >= 1 ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
            case EaseType.easeInElastic: return 1 - Ease(EaseType.easeOutElastic, 1 - t);
            default: return t;
        }
    }

    static float Bounce(float t)
    {
        if (t < 1 / 2.75f) return 7.5625f * t * t;
        if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
        if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
        t -= 2.625f / 2.75f;
        return 7.5625f * t * t + 0.984375f;
    }
}
