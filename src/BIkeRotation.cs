/*
 * Orbits this object around the target about the world up axis at two degrees per second.
 */
using UnityEngine;

public class BIkeRotation : MonoBehaviour
{
	public Transform target;

	private void Start()
	{
	}

	private void Update()
	{
		base.transform.RotateAround(this.target.position, Vector3.up, -2f * Time.deltaTime);
	}
}
