/*
 * Mirrors a car controller's gauges onto an interior dashboard: the canvas is shown only while
 * this component is enabled, the controller is found through the "Player" tag, and each later
 * frame copies its needle angles and gear.
 */
using UnityEngine;

public class DashboardInside : MonoBehaviour
{
    public Transform RPMNeedle;
    public Transform DashboardCanvas;
    public Transform KMHNeedle;
    public RCCCarControllerV2 RCCController;
    public TextMesh GearLabel;

    private void Start()
    {
    }

    private void OnEnable()
    {
        DashboardCanvas.gameObject.SetActive(true);
    }

    private void OnDisable()
    {
        DashboardCanvas.gameObject.SetActive(false);
    }

    private void Update()
    {
        if (RCCController == null)
        {
            // Returning here means the gauges start updating on the frame after the controller is
            // found.
            RCCController = GameObject.FindGameObjectWithTag("Player").GetComponent<RCCCarControllerV2>();
            return;
        }

        // Needles follow the car's own gauge needles, keeping their own x and y rotation.
        RPMNeedle.transform.localEulerAngles = new Vector3(
            RPMNeedle.transform.localEulerAngles.x,
            RPMNeedle.transform.localEulerAngles.y,
            RCCController.RPMNeedle.transform.eulerAngles.z);
        KMHNeedle.transform.localEulerAngles = new Vector3(
            KMHNeedle.transform.localEulerAngles.x,
            KMHNeedle.transform.localEulerAngles.y,
            RCCController.KMHNeedle.transform.eulerAngles.z);

        // Gear is zero-based, so a Gear of 0 shows "1" and any negative value shows "R".
        GearLabel.text = RCCController.UIInputs.Gear >= 0f ? (RCCController.UIInputs.Gear + 1f).ToString("0") : "R";
    }
}
