/*
 * Each physics step ties angular drag to speed and halves rear sideways grip while throttle input
 * is nonzero.
 */
using UnityEngine;

public class stabilizer : MonoBehaviour {

	private CarSettings mysettings;
	private CarControl mycontrol;
	
	void Start () {
		
		mysettings = GetComponent<CarSettings>();
		mycontrol = GetComponent<CarControl>();
		
	}
	
	void FixedUpdate () {
		// Speed 35 gives angular drag 0.5.
		GetComponent<Rigidbody>().angularDrag = GetComponent<Rigidbody>().velocity.magnitude / 70.0f;
		if (mycontrol.motorInput == 0){
			mycontrol.rearSidewaysGrip = 1.0f;
		}else{
			mycontrol.rearSidewaysGrip = 0.5f;
		}
	}
}
