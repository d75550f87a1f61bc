// Stand-in for the car controller of the RCC vehicle-physics package, outside code that can't be had
// here: only the members that the game's scripts use. It simulates no physics; the gear and throttle
// that the gameplay's buttons send are kept.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public class Inputs
    {
        /// <summary>0 and up are forward gears; a negative gear is reverse.</summary>
        public int Gear;
    }

    public Inputs UIInputs = new Inputs();
    public float steerInput;
    public float gasInput;
    public bool steeringWheelControl;
    public GameObject RPMNeedle;
    public GameObject KMHNeedle;

    public void ToggleGear() => UIInputs.Gear = UIInputs.Gear < 0 ? 0 : -1;
    public void RaceDidPressed() => gasInput = 1f;
    public void RaceDidUnPressed() => gasInput = 0f;
}
