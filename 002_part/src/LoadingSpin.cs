/*
 * Spins its object by rotationDirection degrees per second, and loads the GamePlay scene one
 * second after starting.
 */
using UnityEngine;
using System.Collections;

public class LoadingSpin : MonoBehaviour {

	public Vector3 rotationDirection;


	IEnumerator Start(){
		yield return new WaitForSeconds (1.0f);
		Application.LoadLevel("GamePlay");
	}
	// Update is called once per frame
	void Update () {

		transform.Rotate(rotationDirection*Time.deltaTime);

	}
}
