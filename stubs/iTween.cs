// Small working replacement of the iTween tween library, not the library: Hash, MoveTo and ScaleTo.
// A tween is a component on the moved object: after "delay" seconds it takes the object's x and y
// (position or localScale, z kept) evenly to "x" and "y" over "time" seconds of scaled frame time,
// then sends "oncomplete" to "oncompletetarget".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Hashtable args;
    bool scale, begun;
    float elapsed;
    Vector3 from;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, false);

    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, true);

    static void Launch(GameObject target, Hashtable args, bool scale)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.scale = scale;
    }

    float Number(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    void Update()
    {
        elapsed += Time.deltaTime;
        float delay = Number("delay", 0), time = Number("time", 1);
        if (elapsed < delay) return;
        if (!begun) from = scale ? transform.localScale : transform.position;
        begun = true;
        float done = time > 0 ? Math.Min((elapsed - delay) / time, 1) : 1;
        Vector3 now = new Vector3(from.x + (Number("x", from.x) - from.x) * done, from.y + (Number("y", from.y) - from.y) * done, from.z);
        if (scale) transform.localScale = now;
        else transform.position = now;
        if (done < 1) return;
        enabled = false;
        if (args["oncomplete"] is string message) ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
    }
}
