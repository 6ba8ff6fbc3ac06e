/*
 * Holds the player car's tuning values as plain public fields with no logic; LapTimeManagerScript
 * reaches the chosen car's copy through ScriptForCar.
 */
using UnityEngine;

public class CarScript : MonoBehaviour
{
	public float TurningAmount;
	public float WheelColliderFLSidewaysFrictionStiffness;
	public float WheelColliderFRSidewaysFrictionStiffness;
	public float WheelColliderRLSidewaysFrictionStiffness;
	public float WheelColliderRRSidewaysFrictionStiffness;
	public float RigidbodyVelocityLimiterDefault;
	public float BoostMultiplier;
	public float MotorTorqueDefault;
	public float MotorTorque;
	public float MotorTorqueReverse;
}
