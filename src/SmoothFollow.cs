using UnityEngine;

/// <summary>
/// Each LateUpdate puts its object 10 units behind and 5 above the target, facing the same way;
/// SetTarget must be called first.
/// </summary>
public class SmoothFollow : MonoBehaviour {

	float distance = 10.0f;	//Behind the target
	float height = 5.0f;	//Above the target
	Transform target;

	public void SetTarget(Transform t)
	{
		target = t;
	}

	void LateUpdate () {
		transform.position = target.position - target.TransformDirection(Vector3.forward) * distance + Vector3.up * height;
		transform.rotation = target.rotation;
	}
}
