/*
 * Each frame after movement, places the camera a fixed horizontal distance behind the target,
 * easing its yaw and height toward the target's. It then aims at a point above the target's
 * rigidbody centre of mass, or above its pivot when there is no rigidbody.
 */
using UnityEngine;

[System.Serializable]
public class CamFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float targetHeightRatio = 0.5f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	public virtual void LateUpdate ()
	{
		if(!target)
			return;
			float TargetRotate = target.eulerAngles.y;
			float TargetHeight = target.position.y + height;
			float CurrRotate = transform.eulerAngles.y;
			float CurrHeight = transform.position.y;
			// The fraction is damping times deltaTime: 3 × 0.02 s closes 6% of the remaining yaw
			// gap each frame, and LerpAngle wraps across 360.
			CurrRotate = Mathf.LerpAngle (CurrRotate, TargetRotate, rotationDamping * Time.deltaTime);
			CurrHeight = Mathf.Lerp (CurrHeight, TargetHeight, heightDamping * Time.deltaTime);
			Quaternion NextRotate = Quaternion.Euler (0, CurrRotate, 0);
			transform.position = target.position;
			transform.position -= NextRotate * Vector3.forward * distance;
			transform.position = new Vector3 (transform.position.x, CurrHeight, transform.position.z);
		if(target.rigidbody)
			transform.LookAt (target.rigidbody.worldCenterOfMass + Vector3.up * height * targetHeightRatio);
		else
			transform.LookAt (target.position + Vector3.up * height * targetHeightRatio);
	}

}
