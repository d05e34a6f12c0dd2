/*
 * Fakes a drift by turning the child named Body: while the car is fast enough and a rear wheel
 * slips, steering adds yaw and roll each frame up to caps. Otherwise returnDrift unwinds the
 * stored totals to zero.
 */
using UnityEngine;

public class skidHelper : MonoBehaviour {
	private GameObject carCam;
	public float slipThresh = 2;
	public int slipStartSpeed = 10;
	public int maxDrift = 40;
	public int maxRoll = 3;
	/// <summary>
	/// Left totals only go negative and right totals only go positive; returnDrift reads their sign
	/// to undo them.
	/// </summary>
	private float rotAmountL;
	private float rotAmountR;
	private float rotAmountLongL;
	private float rotAmountLongR;
	public float driftSpeed = 0.4f;
	public float rollSpeed = 0.4f;
	public float driftReturnSpeed = 1.2f;
	public float rollReturnSpeed = 0.8f;
	
	private Axles thisAxle;
	
	private Transform thisBody;
	
	
	void Start () {
		thisAxle = transform.GetComponent<Axles>();
		thisBody = transform.FindChild("Body");
	}
	
	void Update () {
	
	// Only the rear left wheel's road speed gates the effect; below it the body eases back.
	if (thisAxle.rearAxle.leftWheel.wheelRoadVelo > slipStartSpeed){
		
		float accelInput = 0.0f;
		
		if (GameSettings.tilt == 1){
			accelInput = Mathf.Clamp(Input.acceleration.x, -1.0f, 1.0f);
		}
		
		Vector3 lTemp = thisBody.localEulerAngles;
		
		if (startScript.isRight || accelInput > 0.1){
			if ((thisAxle.rearAxle.leftWheel.slipVelo > slipThresh) || (thisAxle.rearAxle.rightWheel.slipVelo > slipThresh)){
				// The cap is checked before adding, so with maxRoll 3 and rollSpeed 0.4 the total
				// stops at 3.2 after eight frames.
				if (rotAmountLongR < maxRoll){
					thisBody.Rotate(0, 0, rollSpeed);
					rotAmountLongR += rollSpeed;
				}
				if (rotAmountR < maxDrift){
					thisBody.Rotate(0, driftSpeed, 0);
					rotAmountR += driftSpeed;
				}
			}
		
		}else if (startScript.isLeft || accelInput < -0.1){
		
			if ((thisAxle.rearAxle.leftWheel.slipVelo > slipThresh) || (thisAxle.rearAxle.rightWheel.slipVelo > slipThresh)){
				if (rotAmountLongL > -maxRoll){
					thisBody.Rotate(0, 0, -rollSpeed);
					rotAmountLongL -= rollSpeed;
				}
				if (rotAmountL > -maxDrift){
					thisBody.Rotate(0, -driftSpeed, 0);
					rotAmountL -= driftSpeed;
				}
			}
		
		}else{
			
			returnDrift();
			
		}
		
		// Keeps the x angle read before rotating and takes only the new y and z, so pitch stays
		// unchanged.
		lTemp.y = thisBody.transform.localEulerAngles.y;
		lTemp.z = thisBody.transform.localEulerAngles.z;
		thisBody.transform.localEulerAngles = lTemp;
	}else{
		
		returnDrift();
		
	}
	
	}
	
	void returnDrift () {
		if (rotAmountLongL < 0){
			// Clamping the step lands the total exactly on zero, e.g. a roll of -0.5 with
			// rollReturnSpeed 0.8 steps by 0.5.
			float step = Mathf.Min(rollReturnSpeed, -rotAmountLongL);
			thisBody.Rotate(0, 0, step);
			rotAmountLongL += step;
		}
		if (rotAmountLongR > 0){
			float step = Mathf.Min(rollReturnSpeed, rotAmountLongR);
			thisBody.Rotate(0, 0, -step);
			rotAmountLongR -= step;
		}
		
		if (rotAmountL < 0){
			float step = Mathf.Min(driftReturnSpeed, -rotAmountL);
			thisBody.Rotate(0, step, 0);
			rotAmountL += step;
		}
		if (rotAmountR > 0){
			float step = Mathf.Min(driftReturnSpeed, rotAmountR);
			thisBody.Rotate(0, -step, 0);
			rotAmountR -= step;
		}
	}
}
