using UnityEngine;

public class CameraScript : MonoBehaviour
{
	// The car that the camera follows.
	public Transform target;
}
