using UnityEngine;
using Xunit;

// The scripts share static settings, so the cases stay in one class and run one at a time.
public class Tests {
	// A car at the given speed and rear slip, started as the engine starts it.
	static GameObject Car (float speed = 30, float slip = 3, float throttle = 0) {
		var car = Scene.Car();
		Scene.Drive(car, speed, slip, throttle);
		car.SendMessage("Awake");
		car.SendMessage("Start");
		return car;
	}

	static (float yaw, float roll) Lean (GameObject car) {
		var a = car.transform.FindChild("Body").localEulerAngles;
		return (Scene.Signed(a.y), Scene.Signed(a.z));
	}

	[Fact]
	public void SteeringRightLeansToTheCapsAndEasesBack () {
		var car = Car();
		Scene.Steer("right");
		Scene.Frames(car, 150);
		var (yaw, roll) = Lean(car);
		Assert.InRange(yaw, 39.9f, 40.4f);
		Assert.InRange(roll, 2.9f, 3.4f);
		Scene.Steer("none");
		Scene.Frames(car, 40);
		(yaw, roll) = Lean(car);
		Assert.InRange(yaw, -0.01f, 0.01f);
		Assert.InRange(roll, -0.01f, 0.01f);
	}

	[Fact]
	public void TiltLeansLeftWhenTiltSteeringIsOn () {
		var car = Car();
		Scene.Steer("-0.5");
		Scene.Frames(car, 150);
		var (yaw, roll) = Lean(car);
		Assert.InRange(yaw, -40.4f, -39.9f);
		Assert.InRange(roll, -3.4f, -2.9f);
	}

	[Theory]
	[InlineData("-0.05", 30, 3)] // inside the tilt dead zone
	[InlineData("right", 10, 3)] // not above slipStartSpeed
	[InlineData("right", 30, 2)] // no rear slip above slipThresh
	public void NoLean (string steer, float speed, float slip) {
		var car = Car(speed, slip);
		Scene.Steer(steer);
		Scene.Frames(car, 20);
		Assert.Equal((0f, 0f), Lean(car));
	}

	[Theory]
	[InlineData(0, 1.0f)]
	[InlineData(1, 0.5f)]
	public void StabilizerSetsDragFromSpeedAndGripFromThrottle (float throttle, float grip) {
		var car = Car(35, 0, throttle);
		Scene.Frames(car, 1);
		Assert.Equal(0.5f, car.GetComponent<Rigidbody>().angularDrag, 5);
		Assert.Equal(grip, car.GetComponent<CarControl>().rearSidewaysGrip);
	}

	[Fact]
	public void StartCarHandsTheLevelsTrailToCarDynamics () {
		Application.loadedLevel = 2;
		var trail = Car().GetComponent<CarDynamics>().skidmarks;
		Assert.Equal("Skidmarks3(Clone)", trail.gameObject.name);
		Assert.Equal(0f, trail.transform.position.magnitude);
	}

	[Theory]
	[InlineData(2, 1, false, false)] // reduced detail
	[InlineData(2, 0, true, false)] // a trail already set
	[InlineData(8, 0, false, false)] // a level outside 1 to 7
	[InlineData(2, 0, false, true)] // an unassigned prefab
	public void StartCarLeavesTheTrail (int level, int reduced, bool set, bool unassigned) {
		Application.loadedLevel = level;
		GameSettings.reduced = reduced;
		var car = Scene.Car();
		var dynamics = car.GetComponent<CarDynamics>();
		var start = car.GetComponent<startCar>();
		var before = dynamics.skidmarks = set ? start.skidmarks : null;
		if (unassigned) start.skidmarks3 = null;
		car.SendMessage("Awake");
		GameSettings.reduced = 0;
		Assert.Same(before, dynamics.skidmarks);
	}
}
