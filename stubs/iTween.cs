// Small working replacement of the iTween tween library, written from its callers in src/:
// each tween puts the object at its end state at once, with no timing or easing.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		if (args["islocal"] is true)
			t.localPosition = Apply(t.localPosition, args);
		else
			t.position = Apply(t.position, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		target.transform.localScale = Apply(target.transform.localScale, args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		target.transform.localEulerAngles = Apply(target.transform.localEulerAngles, args);
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		target.guiTexture.color.a = Convert.ToSingle(args["alpha"]);
	}

	static Vector3 Apply(Vector3 v, Hashtable args)
	{
		if (args.ContainsKey("x")) v.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) v.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) v.z = Convert.ToSingle(args["z"]);
		return v;
	}
}
