// Stand-in for the vehicle physics package (VPVehicleBase, VPVehicleController, VPWheelCollider,
// VPGravity). Nothing is simulated: the data channels hold what the scripts write, and the
// dynamics values stay as the host or a test sets them.
using UnityEngine;

public class VPDataBus
{
	readonly int[][] channels = { new int[16], new int[16], new int[16], new int[16] };

	public int[] Get(int channel) { return channels[channel]; }
	public int Get(int channel, int index) { return channels[channel][index]; }
}

public abstract class VPVehicleBase : MonoBehaviour
{
	public VPDataBus data = new VPDataBus();
}

public class VPVehicleController : VPVehicleBase
{
	public class Brakes { public float maxBrakeTorque = 2000f; }
	public class Steering { public float maxSteerAngle = 35f; }
	public class WheelState { public bool grounded = true; }

	public Brakes brakes = new Brakes();
	public Steering steering = new Steering();
	public WheelState[] wheelsState = { new WheelState(), new WheelState(), new WheelState(), new WheelState() };
}

public class VPWheelCollider : MonoBehaviour
{
	public float suspensionDistance = 0.2f;
}

public class VPGravity : MonoBehaviour
{
	// No rigidbodies to set up here.
	public static void ConfigureRigidbodies() { }
}
