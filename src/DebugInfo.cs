/*
 * Every frame, shows the steering input to two decimals and the wheel angle truncated to an int
 * (12.7 shows as 12) in a UI Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugInfo : MonoBehaviour {
    public Text debugText;
    public GameManager steeringWheelController;
    

    void Update ()
    {
        debugText.text = "Input value: " + steeringWheelController.GetInput().ToString("F2") + "  Angle value: " + (int)steeringWheelController.wheelAngle;
    }


}
