using UnityEngine;

/// <summary>
/// SetActive enables or disables only this component, not its object.
/// </summary>
public class SpritesheetAnimation : MonoBehaviour {

	public void SetActive(bool active)
	{
		enabled = active;
	}
}
