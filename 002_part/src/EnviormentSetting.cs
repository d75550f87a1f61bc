/*
 * Swaps the scene's look between a snowy and a green set of materials, chosen by the static flag
 * isGreenEnviorment. Start hides both map objects and the Snow object, then calls
 * ChangeEnviorment, which shows BlackOut and runs either GreenEnviorment or SnowEnviorment. Each
 * of those gives every renderer in each category array that category's material, then shows its
 * own map object and hides the other. The Snow object is shown only for the snow set.
 */
using UnityEngine;

public class EnviormentSetting : MonoBehaviour {

	public  Material SnowRoad,SnowGround,SnowTrees,SnowRocks,SnowHomes,SnowWood,SnowParkingArea,SnowRoadEnd;
	public  Material GreenRoad,GreenGround,GreenTrees,GreenRocks,GreenHomes,GreenWood,GreenParkingArea,GreenRoadEnd;

	public  GameObject[] Road,Ground,Trees,Wood,ParkingArea,RoadEnd;
	public  GameObject[] Rocks,Homes;
	public GameObject GreenMap;
	public GameObject SnowMap;
	public GameObject Snow;
	public GameObject BlackOut;

	/// <summary>
	/// Static, so a value set from the menu before a scene load is still there when Start runs. Its
	/// default of false selects the snow set.
	/// </summary>
	public static bool isGreenEnviorment;
	// Use this for initialization
	void Start () {

		GreenMap.SetActive(false);
		SnowMap.SetActive(false);
		Snow.SetActive(false);
		// The objects are hidden first so that ChangeEnviorment only turns on the ones the chosen
		// mode needs.
		ChangeEnviorment ();


	}
	
	/// <summary>
	/// Changes the enviorment.
	/// </summary>
	public void ChangeEnviorment(){
		print ("&&&&& "+isGreenEnviorment);
		BlackOut.SetActive (true);
		// true gives green materials with Snow hidden, and false gives snow materials with Snow
		// shown.
		if(isGreenEnviorment){

			GreenEnviorment();
			Snow.SetActive(false);

		}

		else{

			SnowEnviorment();
			Snow.SetActive(true);

		}

	}

	/// <summary>
	/// Greens the enviorment.
	/// </summary>
	void GreenEnviorment(){
		
		// Each array element must carry a Renderer, since the GetComponent result is used
		// directly. An empty array is simply skipped.
		for (int i = 0; i < Road.Length; i++) {
			
			Road [i].GetComponent<Renderer> ().material = GreenRoad;
			
		}
		for (int i = 0; i < Ground.Length; i++) {
			
			Ground [i].GetComponent<Renderer> ().material = GreenGround;
		}
		for (int i = 0; i < Trees.Length; i++) {
			Trees [i].GetComponent<Renderer> ().material = GreenTrees;
		}
		for (int i = 0; i < Wood.Length; i++) {
			Wood [i].GetComponent<Renderer> ().material = GreenWood;
		}
		for (int i = 0; i < ParkingArea.Length; i++) {
			ParkingArea [i].GetComponent<Renderer> ().material = GreenParkingArea;
		}
		for (int i = 0; i < RoadEnd.Length; i++) {
			RoadEnd [i].GetComponent<Renderer> ().material = GreenRoadEnd;
		}
		for (int i = 0; i < Rocks.Length; i++) {
			Rocks [i].GetComponent<Renderer> ().material = GreenRocks;
		}
		for (int i = 0; i < Homes.Length; i++) {
			Homes [i].GetComponent<Renderer> ().material = GreenHomes;
		}
		
		
		
		// Turning one map on and the other off leaves exactly one of the two visible.
		GreenMap.SetActive(true);
		SnowMap.SetActive(false);
		
	}
	
	/// <summary>
	/// Snows the enviorment.
	/// </summary>
	void SnowEnviorment(){
		// Same arrays, in the same order, as GreenEnviorment, but using the Snow materials.
		for (int i = 0; i < Road.Length; i++) {

			Road [i].GetComponent<Renderer> ().material = SnowRoad;

		}
		for (int i = 0; i < Ground.Length; i++) {
			
			Ground [i].GetComponent<Renderer> ().material = SnowGround;
		}
		for (int i = 0; i < Trees.Length; i++) {
			Trees [i].GetComponent<Renderer> ().material = SnowTrees;
		}
		for (int i = 0; i < Wood.Length; i++) {
			Wood [i].GetComponent<Renderer> ().material = SnowWood;
		}
		for (int i = 0; i < ParkingArea.Length; i++) {
			ParkingArea [i].GetComponent<Renderer> ().material = SnowParkingArea;
		}
		for (int i = 0; i < RoadEnd.Length; i++) {
			RoadEnd [i].GetComponent<Renderer> ().material = SnowRoadEnd;
		}
		for (int i = 0; i < Rocks.Length; i++) {
			Rocks [i].GetComponent<Renderer> ().material = SnowRocks;
		}
		for (int i = 0; i < Homes.Length; i++) {
			Homes [i].GetComponent<Renderer> ().material = SnowHomes;
		}
	

		SnowMap.SetActive(true);
		GreenMap.SetActive(false);

	}

}
