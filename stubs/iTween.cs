// Stand-in for the iTween plug-in: the one tween the game asks for, MoveTo along x with easeInOutBack over
// iTween's default time of one second, then the oncomplete message sent to the oncompletetarget.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInOutBack }

	Hashtable args;
	float fromX, startTime;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = (iTween)target.AddComponent(typeof(iTween));
		tween.args = args;
		tween.fromX = target.transform.position.x;
		tween.startTime = Time.time;
	}

	void Update()
	{
		float t = Math.Min(1f, Time.time - startTime);
		Vector3 position = transform.position;
		position.x = fromX + ((float)args["x"] - fromX) * EaseInOutBack(t);
		transform.position = position;
		if (t >= 1)
		{
			enabled = false;
			((GameObject)args["oncompletetarget"]).SendMessage((string)args["oncomplete"]);
		}
	}

	// Backs off a little before leaving and overshoots a little before settling.
	static float EaseInOutBack(float t)
	{
		const float s = 1.70158f * 1.525f;
		float u = t < 0.5f ? 2 * t : 2 - 2 * t;
		float half = u * u * ((s + 1) * u - s) / 2;
		return t < 0.5f ? half : 1 - half;
	}
}
