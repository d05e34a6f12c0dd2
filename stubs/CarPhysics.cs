// Fields-only stand-ins for the vehicle-physics asset that the scripts sit on: outside code.
// Its wheel and tyre simulation is not rebuilt; the host sets what it would compute.
using UnityEngine;

public class CarDynamics : MonoBehaviour {
	public Skidmarks skidmarks;
}

// The skid-mark trail prefab.
public class Skidmarks : MonoBehaviour {}

public class Wheel {
	public float wheelRoadVelo;
	public float slipVelo;
}

public class Axle {
	public Wheel leftWheel = new Wheel();
	public Wheel rightWheel = new Wheel();
}

public class Axles : MonoBehaviour {
	public Axle rearAxle = new Axle();
}

public class CarControl : MonoBehaviour {
	public float motorInput;
	public float rearSidewaysGrip;
}

public class CarSettings : MonoBehaviour {}
