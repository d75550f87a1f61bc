/*
 * Turns a steering wheel model each frame to follow the player vehicle's steering input. The angle
 * narrows from lowSpeedSteerAngle toward highSpeedSteerAngle as the rigidbody speeds up and gets a
 * random wobble scaled by speed. It is then eased from the last angle and applied as a yaw on top
 * of the wheel's starting rotation.
 */
using UnityEngine;
using System;

public class SteeringWheelRotation : MonoBehaviour
{

    private float angleChangeTimer, steerwheelOffset, currentSteerAngle, speed, timer, oldAngle, newAngle;

    public float steerWheelAngle;


    public float lowestSpeedAtSteer = 45f, steerWheelRotateFactor = 1f, lowSpeedSteerAngle = 32f, highSpeedSteerAngle = 1f;

    public bool controlled = true;

    public Transform steerWheel;
    private Quaternion rot;

    public Rigidbody RB;

    void Start()
    {
        // Kept so each frame's yaw is applied relative to the wheel's initial pose instead of
        // piling up.
        rot = steerWheel.transform.localRotation;
		UnityEngine.Debug.Log ("i m here " + gameObject.name);
    }
    void Update()
    {
        if (controlled)
        {
            SteerWheelControl();
        }
    }
    void SteerWheelControl()
    {
        speed = RB.velocity.magnitude * 3.6f;

        if (angleChangeTimer < 0f)
        {
            // The offset spans ±0.4 per km/h, so at 50 km/h it reaches up to ±20.
            steerwheelOffset = UnityEngine.Random.Range(-.4f, .4f) * speed;
            angleChangeTimer += UnityEngine.Random.Range(.2f, 1f);
        }

        // Speed goes back to m/s before dividing: at 90 km/h, 25/45 ≈ 0.56, which gives an angle
        // near 14.8. Lerp clamps its factor, so from 45 m/s upward the angle stays at
        // highSpeedSteerAngle.
        float speedFactor = speed / 3.6f / lowestSpeedAtSteer;

        currentSteerAngle = Mathf.Lerp(lowSpeedSteerAngle, highSpeedSteerAngle, speedFactor);

        float input = UnityEngine.Input.GetAxis("Horizontal");
		// Needs an object tagged Player with an RCCCarControllerV2, and its steerInput replaces
		// the axis value read above.
		input = GameObject.FindGameObjectWithTag("Player").GetComponent<RCCCarControllerV2> ().steerInput;
        currentSteerAngle *= input;

        timer += UnityEngine.Time.deltaTime * steerWheelRotateFactor;

        newAngle = UnityEngine.Mathf.Lerp(oldAngle, currentSteerAngle * 10f + steerwheelOffset, timer);

        steerWheelAngle = newAngle;

        steerWheel.transform.localRotation = rot * UnityEngine.Quaternion.Euler(new Vector3(0, steerWheelAngle, 0));

        oldAngle = steerWheelAngle;

        if (oldAngle == newAngle)
        {
            timer = 0f;
        }

        angleChangeTimer -= UnityEngine.Time.deltaTime;

    }
}
