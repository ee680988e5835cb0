using UnityEngine;

/// <summary>
/// While enabled, moves this object along a cubic Bezier curve through four control points and stops at its end.
/// </summary>
public class BezierMover : MonoBehaviour
{
	public Vector3[] controlPoints = new Vector3[4];
	/// <summary>Share of the curve travelled each second.</summary>
	public float speed = 0.25f;
	private float t;

	void Update ()
	{
		t = Mathf.Clamp01(t + speed * Time.deltaTime);
		float u = 1f - t;
		transform.position = controlPoints[0] * (u * u * u) + controlPoints[1] * (3f * u * u * t) + controlPoints[2] * (3f * u * t * t) + controlPoints[3] * (t * t * t);
	}
}
