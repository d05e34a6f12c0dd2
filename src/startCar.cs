/*
 * In Awake, gives the car a skidmarks object when it has none and reduced settings are off,
 * cloning a prefab chosen by the loaded scene index. Scenes without a case, or an unassigned
 * prefab, leave it empty.
 */
using UnityEngine;

public class startCar : MonoBehaviour {

	public Skidmarks skidmarks;
	public Skidmarks skidmarks2;
	public Skidmarks skidmarks3;
	public Skidmarks skidmarks4;
	public Material smokeMat;
	
	private Transform obj;
	
	void Awake(){	
		if ((transform.GetComponent<CarDynamics>().skidmarks == null) && GameSettings.reduced == 0){
			Skidmarks instance;
			// Scenes 1, 3, 5 and 7 use skidmarks2, scenes 2 and 6 use skidmarks3, and scene 4 uses
			// skidmarks4.
			switch (Application.loadedLevel){
				case 1:
					if (skidmarks2){
						// The clone is placed at world origin and handed to CarDynamics; the
						// prefab itself is not assigned.
						instance = Instantiate(skidmarks2, Vector3.zero, Quaternion.identity) as Skidmarks;
						transform.GetComponent<CarDynamics>().skidmarks = instance;
					}
				break;
				case 2:
					if (skidmarks3){
						instance = Instantiate(skidmarks3, Vector3.zero, Quaternion.identity) as Skidmarks;
						transform.GetComponent<CarDynamics>().skidmarks = instance;
					}
				break;
				case 3:
					if (skidmarks2){
						instance = Instantiate(skidmarks2, Vector3.zero, Quaternion.identity) as Skidmarks;
						transform.GetComponent<CarDynamics>().skidmarks = instance;
					}
				break;
				case 4:
					if (skidmarks4){
						instance = Instantiate(skidmarks4, Vector3.zero, Quaternion.identity) as Skidmarks;
						transform.GetComponent<CarDynamics>().skidmarks = instance;
					}
				break;
				case 5:
					if (skidmarks2){
						instance = Instantiate(skidmarks2, Vector3.zero, Quaternion.identity) as Skidmarks;
						transform.GetComponent<CarDynamics>().skidmarks = instance;
					}
				break;
				case 6:
					if (skidmarks3){
						instance = Instantiate(skidmarks3, Vector3.zero, Quaternion.identity) as Skidmarks;
						transform.GetComponent<CarDynamics>().skidmarks = instance;
					}
				break;
				case 7:
					if (skidmarks2){
						instance = Instantiate(skidmarks2, Vector3.zero, Quaternion.identity) as Skidmarks;
						transform.GetComponent<CarDynamics>().skidmarks = instance;
					}
				break;
			}
		}
	}
	
	void Start () {
		
	}
	
	void Update () {
	}
}
