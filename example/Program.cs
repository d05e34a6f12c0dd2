// Plays the engine's part for one car. Arguments: see the README.
using System;
using System.Linq;
using UnityEngine;

// Runs one car through a scripted drive from the command line: level, reduced-detail flag, speed,
// rear slip and throttle, then phases written as steer:frames. It builds the car, fixes its
// motion, sends Awake and Start, and prints the skid trail chosen. Each phase sets the steering,
// runs that many frames and prints the body's signed yaw and roll; last come angular drag and rear
// grip.
Application.loadedLevel = int.Parse(args[0]);
GameSettings.reduced = int.Parse(args[1]);
var car = Scene.Car();
Scene.Drive(car, float.Parse(args[2]), float.Parse(args[3]), float.Parse(args[4]));
car.SendMessage("Awake");
car.SendMessage("Start");
// A car left without a trail prints none.
Console.WriteLine("skid trail: " + (car.GetComponent<CarDynamics>().skidmarks?.gameObject.name ?? "none"));
foreach (var phase in args.Skip(5)) {
	// For example right:150 holds right for 150 frames, while -0.5:150 tilts instead.
	var steer = phase.Split(':');
	Scene.Steer(steer[0]);
	Scene.Frames(car, int.Parse(steer[1]));
	var body = car.transform.FindChild("Body").localEulerAngles;
	// Signed turns 320 into -40, so leaning left reads negative.
	Console.WriteLine($"{phase}: yaw {Scene.Signed(body.y):0.0}, roll {Scene.Signed(body.z):0.0}");
}
Console.WriteLine($"angular drag {car.GetComponent<Rigidbody>().angularDrag:0.000}, rear grip {car.GetComponent<CarControl>().rearSidewaysGrip}");

public static class Scene {
	// As a scene would build it.
	public static GameObject Car () {
		var car = new GameObject("Car");
		new GameObject("Body").transform.parent = car.transform;
		car.AddComponent<Rigidbody>();
		car.AddComponent<CarDynamics>();
		car.AddComponent<CarSettings>();
		car.AddComponent<CarControl>();
		car.AddComponent<Axles>();
		var start = car.AddComponent<startCar>();
		start.skidmarks = Prefab("Skidmarks");
		start.skidmarks2 = Prefab("Skidmarks2");
		start.skidmarks3 = Prefab("Skidmarks3");
		start.skidmarks4 = Prefab("Skidmarks4");
		car.AddComponent<skidHelper>();
		car.AddComponent<stabilizer>();
		return car;
	}

	static Skidmarks Prefab (string name) => new GameObject(name).AddComponent<Skidmarks>();

	// Speed and rear slip stand in for what the physics would compute.
	public static void Drive (GameObject car, float speed, float slip, float throttle) {
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, speed);
		car.GetComponent<CarControl>().motorInput = throttle;
		var axle = car.GetComponent<Axles>().rearAxle;
		axle.leftWheel.wheelRoadVelo = axle.rightWheel.wheelRoadVelo = speed;
		axle.leftWheel.slipVelo = axle.rightWheel.slipVelo = slip;
	}

	// left or right holds that control; a number is a tilt reading.
	public static void Steer (string steer) {
		startScript.isLeft = steer == "left";
		startScript.isRight = steer == "right";
		// Any number turns tilt steering on and becomes the x reading; left, right or none leave
		// tilt off and x at zero.
		GameSettings.tilt = float.TryParse(steer, out var tilt) ? 1 : 0;
		Input.acceleration = new Vector3(tilt, 0, 0);
	}

	public static void Frames (GameObject car, int frames) {
		for (int i = 0; i < frames; i++) {
			// Each frame sends FixedUpdate before Update to every component.
			car.SendMessage("FixedUpdate");
			car.SendMessage("Update");
		}
	}

	// [0, 360) to (-180, 180]
	public static float Signed (float angle) => angle > 180 ? angle - 360 : angle;
}
