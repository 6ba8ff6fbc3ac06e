using UnityEngine;

/// <summary>
/// Tuning of one AI car, written at race start. Unlike CarScript, it has no boost or reverse
/// torque.
/// </summary>
public class CarAIScript : MonoBehaviour
{
	public int IndexValueGivenAtStart;	//index in LapTimeManagerScript's per-AI arrays
	public int PositionForCarAIInGrid;	//grid slot at the start
	public float TurningAmount;
	public float WheelColliderFLSidewaysFrictionStiffness;
	public float WheelColliderFRSidewaysFrictionStiffness;
	public float WheelColliderRLSidewaysFrictionStiffness;
	public float WheelColliderRRSidewaysFrictionStiffness;
	public float RigidbodyVelocityLimiterDefault;
	public float MotorTorque;
}
