/*
 * Eases the attached camera each frame toward a point distanceUp above and distanceAway behind
 * (world -Z) the Transform passed to changeCamera, which also tilts the camera 50 degrees about
 * local X.
 */
using UnityEngine;

public class FollowCamera : MonoBehaviour {

	public float distanceAway;
	public float distanceUp;
	public float smooth;

	Transform follow;
	GameObject hovercraft;
	Vector3 targetPosition;
	// Use this for initialization
	void Start () {
	}
	public void changeCamera(Transform follow){
		this.follow = follow;
		Quaternion rotation = Quaternion.AngleAxis(50,Vector3.right);
		transform.localRotation = rotation; 
	}
	


	void LateUpdate()
	{		
		targetPosition = follow.position + Vector3.up * distanceUp - Vector3.forward * distanceAway;
		// The factor is deltaTime * smooth, so at 60 fps with smooth 6 the camera closes 10% of
		// the remaining gap per frame.
		transform.position = Vector3.Lerp (transform.position, targetPosition, Time.deltaTime * smooth);		
	}
	

}
