// Stand-in for the iTween animation asset: MoveTo puts the object at the table's "position" at once.
using System.Collections;
using UnityEngine;

public class iTween
{
    public enum EaseType
    {
        linear
    }

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => target.transform.position = (Vector3)args["position"];
}
