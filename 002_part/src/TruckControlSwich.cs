/*
 * Switches the RCCCarControllerV2 on the same object between steering-wheel and arrow control. The
 * choice is saved to the PlayerPrefs key "Steering" as 1 or 0, and the button shows the other
 * mode's icon. isSteering starts true whatever was saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class TruckControlSwich : MonoBehaviour {

    private RCCCarControllerV2 mTruckController;
    public Image switchBTN;
    public Sprite steeringWheel, arrowBTN;

    private bool isSteering = true;



	// Use this for initialization
	void Start () {
        // May be null; changeController then still toggles the flag, the pref and the sprite, but
        // RemoveSteering and AddSteering need it set.
        mTruckController = transform.GetComponent<RCCCarControllerV2>();
	}
	
	public void changeController()
    {
        if (isSteering == true)
        {
            if (mTruckController)
            {
                mTruckController.steeringWheelControl = false;
            }
            PlayerPrefs.SetInt("Steering", 0); isSteering = false;
            switchBTN.sprite = steeringWheel;
            return;

        }
        else if (isSteering == false)
        {
            if (mTruckController)
            {
                mTruckController.steeringWheelControl = true;
            }
            PlayerPrefs.SetInt("Steering", 1);
            isSteering = true;
            switchBTN.sprite = arrowBTN;
            return;

        }
    }

    /// <summary>
    /// Changes only the controller flag, not isSteering, the pref or the sprite, so the next
    /// changeController still toggles from the old isSteering.
    /// </summary>
    public void RemoveSteering()
    {
        mTruckController.steeringWheelControl = false;
    }
    public void AddSteering()
    {
        mTruckController.steeringWheelControl = true;
    }

    // Update is called once per frame
    void Update () {
	
	}
}
