// Stand-in for the iTween package: RotateBy (full turns), MoveBy (relative), MoveTo and ScaleTo (absolute,
// for the axes named) over "time" scaled seconds, linear, with loopType none, loop or pingPong and an
// "oncomplete" method called by name on "oncompletetarget". Hash keys are matched without regard to case.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }

    public enum LoopType { none, loop, pingPong }

    Action<float> apply;
    float time = 1, elapsed;
    LoopType loopType;
    string oncomplete;
    GameObject oncompletetarget;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void RotateBy(GameObject target, Hashtable args)
    {
        Quaternion start = target.transform.localRotation;
        Vector3 turns = Axes(args, Vector3.zero) * 360;
        Launch(target, args, p => target.transform.localRotation = start * Quaternion.Euler(turns.x * p, turns.y * p, turns.z * p));
    }

    public static void MoveBy(GameObject target, Hashtable args)
    {
        Vector3 start = target.transform.position, by = Axes(args, Vector3.zero);
        Launch(target, args, p => target.transform.position = start + by * p);
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3 start = target.transform.position, end = Axes(args, start);
        Launch(target, args, p => target.transform.position = start + (end - start) * p);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Vector3 start = target.transform.localScale, end = Axes(args, start);
        Launch(target, args, p => target.transform.localScale = start + (end - start) * p);
    }

    static Vector3 Axes(Hashtable args, Vector3 unnamed) => new Vector3(
        args.Contains("x") ? Convert.ToSingle(args["x"]) : unnamed.x,
        args.Contains("y") ? Convert.ToSingle(args["y"]) : unnamed.y,
        args.Contains("z") ? Convert.ToSingle(args["z"]) : unnamed.z);

    /// <summary>
    /// Only time, looptype, oncomplete and oncompletetarget are read here, so keys such as easetype
    /// and delay have no effect and motion is always linear from the first frame. iTween itself
    /// honours them and uses easeOutExpo as its default ease.
    /// </summary>
    static void Launch(GameObject target, Hashtable args, Action<float> apply)
    {
        var tween = target.AddComponent<iTween>();
        tween.apply = apply;
        if (args.Contains("time")) tween.time = Convert.ToSingle(args["time"]);
        if (args["looptype"] is LoopType loopType) tween.loopType = loopType;
        tween.oncomplete = args["oncomplete"] as string;
        tween.oncompletetarget = args["oncompletetarget"] as GameObject ?? target;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float p = elapsed / time;
        if (loopType == LoopType.none && p >= 1)
        {
            apply(1);
            Destroy(this);
            if (oncomplete != null) oncompletetarget.SendMessage(oncomplete);
            return;
        }
        p %= loopType == LoopType.pingPong ? 2 : 1;
        apply(p > 1 ? 2 - p : p);
    }
}
