/*
 * Places the camera on a circle around the character each LateUpdate: mouse X turns it, mouse Y
 * raises it and the scroll wheel zooms, each eased by SmoothDamp. It aims at a point above the
 * character shifted by the Animator body offset, then pulls in front of any non-Water obstacle.
 */
using UnityEngine;

public class OrbitCamera : MonoBehaviour
{
	public Transform character;
	public Vector3 lookAtOffset = new Vector3(0, 1, 0);
	public float currentDistance = 2;
	private float velocityDistance;
	private float targetDistance;
	public float height = 2;
	private float heightVelocity;
	private float angle;
	public float mouseSensitivity = 2;

	private Vector3 smoothLookAtCenter;
	private Vector3 smoothLookAtCenterTarget;
	private Vector3 smoothLookAtCenterVelocity;
	/// <summary>
	/// Static, so all instances share it; it is how far inside each height bound the soft pull
	/// starts.
	/// </summary>
	public static float buffer = 1;
	public void Start()
	{
		targetDistance = currentDistance;
	}

	public void LateUpdate()
	{
		angle = Mathf.DeltaAngle(0, angle);
		// Squaring the axis but keeping its sign curves the response: axis 0.5 with sensitivity 2
		// lowers height by 0.025.
		height -= Input.GetAxis("Mouse Y") * Input.GetAxis("Mouse Y") * Mathf.Sign(Input.GetAxis("Mouse Y")) * mouseSensitivity * 0.05f;
		var yLowerBound = -5;
		var yUpperBound = 12; 


		// Near a bound the height eases back to bound plus buffer; the clamp below still stops it
		// at the bound.
		if (height < yLowerBound + buffer)
		{
			height = Mathf.SmoothDamp(height, yLowerBound + buffer, ref heightVelocity, 0.1f);
		}

		targetDistance -= Input.GetAxis("Mouse ScrollWheel") * mouseSensitivity;
		targetDistance = Mathf.Clamp(targetDistance, 3f, 10f); 

		currentDistance = Mathf.SmoothDamp(currentDistance, targetDistance, ref velocityDistance, 0.2f);

		if (height > yUpperBound - buffer) 
		{
			height = Mathf.SmoothDamp(height, yUpperBound - buffer, ref heightVelocity, 0.1f);
		}

		height = Mathf.Clamp(height, yLowerBound, yUpperBound);

		// Higher means closer: distance 5 at height 10 gives 3, never below 0.1.
		var combinedDistance = Mathf.Max(0.1f, currentDistance - height * 0.2f);

		transform.position = character.position + new Vector3(combinedDistance * Mathf.Cos(angle * Mathf.Deg2Rad), height, combinedDistance * Mathf.Sin(angle * Mathf.Deg2Rad));

		var centerPoint = character.TransformPoint(lookAtOffset);

		smoothLookAtCenterTarget = (character.GetComponent(typeof(Animator)) as Animator).bodyPosition - character.position;

		smoothLookAtCenter = Vector3.SmoothDamp(smoothLookAtCenter, smoothLookAtCenterTarget, ref smoothLookAtCenterVelocity, 0.3f);

		transform.LookAt(centerPoint + smoothLookAtCenter);

		// Changed after positioning, so the turn shows next frame.
		angle -= Input.GetAxis("Mouse X") * Input.GetAxis("Mouse X") * Mathf.Sign(Input.GetAxis("Mouse X")) * mouseSensitivity;
		var hit = new RaycastHit();
		if (Physics.Raycast(centerPoint, transform.position - centerPoint, out hit, Vector3.Distance(centerPoint, transform.position)))
		{
			// Otherwise the camera moves to the hit, then 0.1 units toward the target.
			if (hit.transform.tag != "Water" && hit.transform != character)
			{
				transform.position = hit.point;
				transform.position = transform.position + transform.forward * 0.1f;  
			}
		}
	}
}
