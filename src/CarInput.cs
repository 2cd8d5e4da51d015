/*
 * Turns button-style calls for gas, brake, gear, handbrake and steering into the vehicle's integer
 * input channel. The public methods mostly just set fields. Each physics step, FixedUpdate reads
 * those fields and the current speed, picks throttle or brake, and writes scaled values back. Gear
 * instead writes its channel entry directly when called. OnEnable must first find a VPVehicleBase
 * on the same object, since the other methods read its data.
 */
using UnityEngine;

[ AddComponentMenu( "Vehicle Physics/Standard Input", 31 ) ]
public class CarInput : MonoBehaviour
{
    // ignition key
    [HideInInspector]
    public enum IgnitionKey
    {
        Off,
        Drive,
        Ignite
    }

    public bool ileriVites;
    public bool geriVites;
    [HideInInspector]
    public bool reverse;

    [HideInInspector]
    public IgnitionKey externalIgnition = IgnitionKey.Drive;

    VPVehicleBase m_vehicle;
    bool m_handbrakeLock;
    bool m_ignitionKeyReleased;
    bool m_handbrakeButtonDown;

    bool brakePressed;
    bool gasPressed;

    /// <summary>
    /// Toggled by Handbrake. FixedUpdate maps 0 to no handbrake and 1 to full handbrake, and keeps
    /// the last input for any other value.
    /// </summary>
    [HideInInspector]
    public int handBrake;          // 0: released, 1: pulled
    [HideInInspector]
    public int gear;               // -1: reverse, 0: neutral

    /// <summary>
    /// Held between calls and scaled to ints by 10000 in FixedUpdate.
    /// </summary>
    float steerInput;
    float throttleInput;
    float brakeInput;
    float handbrakeInput;
    float clutchInput;

    /// <summary>
    /// Recomputed every FixedUpdate from the current speed. Gear reads it so that reverse is
    /// entered only near standstill.
    /// </summary>
    bool canReverse;

    // vehicle data channels and their entries
    const int InputChannel = 0;
    const int DynamicsChannel = 1;

    const int SteerIndex = 0;
    const int ThrottleIndex = 1;
    const int BrakeIndex = 2;
    const int HandbrakeIndex = 3;
    const int ClutchIndex = 4;
    const int GearIndex = 5;
    const int IgnitionKeyIndex = 8;

    const int SpeedIndex = 0;
    const int VelocityDotForwardIndex = 9;

    void OnEnable()
    {
        m_vehicle = GetComponent<VPVehicleBase>();
        // Without the vehicle component the script disables itself, so FixedUpdate never runs
        // against a missing m_vehicle.
        if( m_vehicle == null )
        {
            Debug.LogError( "VPAudio requires a VPVehicleBase-derived component such as VPVehicleController" );
            enabled = false;
            return;
        }

        // Starts in neutral, written to both the field and the channel so that Gear's switch
        // matches what the vehicle sees.
        gear = 0;
        var ints = m_vehicle.data.Get( InputChannel );
        ints[GearIndex] = 0;
        handBrake = 0;
    }

    public void IleriVites()
    {
        ileriVites = true;
        geriVites = false;
    }

    public void GeriVites()
    {
        ileriVites = false;
        geriVites = true;
    }
    private void FixedUpdate()
    {
        // Holding either Ctrl key takes the ignition branch that can switch the key to Off.
        bool keyboardLocked = Input.GetKey( KeyCode.LeftControl ) || Input.GetKey( KeyCode.RightControl );

        var input = m_vehicle.data.Get( InputChannel );
        var dynamics = m_vehicle.data.Get( DynamicsChannel );
        // Speed is stored as an int in thousandths, so 12500 becomes 12.5. Its sign is checked
        // below.
        float vehicleSpeed = dynamics[SpeedIndex] / 1000.0f;
        int ignitionKey = m_vehicle.data.Get( InputChannel, IgnitionKeyIndex );

        bool manualTransmission = true;
        // Gas brakes instead of accelerating when the speed sign and the forward-dot entry
        // disagree, e.g. speed -2 with a dot of 0.3. Between -0.01 and 0.01 it always throttles.
        if( gasPressed )
        {
            //if going backwards,check to see if arrow is pared to reverse direction, if so brake
            if( vehicleSpeed < -0.01f && dynamics[VelocityDotForwardIndex] >= 0 )
            {
                brakeInput = 1f;
                throttleInput = 0f;
            }
            else if( vehicleSpeed > .01f && dynamics[VelocityDotForwardIndex] < 0 )
            {
                brakeInput = 1;
                throttleInput = 0;
            }
            else
            {
                throttleInput = 1f;
                brakeInput = 0f;
            }
        }
        else if( brakePressed )
        {
            // Gas wins when both pedals are held. Brake alone gives full brake and no throttle.
            brakeInput = 1;
            throttleInput = 0;
        }

        else
        {
            brakeInput = 0;
            throttleInput = 0;
        }
        if( handBrake == 0 )
        {
            handbrakeInput = 0;
        }

        else if( handBrake == 1 )
        {
            handbrakeInput = 1;
        }
        // Above 0.5, Gear refuses to switch into reverse, but leaving reverse is still allowed.
        if( vehicleSpeed > .5f )
        {
            canReverse = false;
        }
        else
        {
            canReverse = true;
        }
        if( manualTransmission )
        {
            if( !keyboardLocked )
            {
                // An ignition value of -1 resets the key to Drive and clears the released flag. A
                // value of 0 moves to Ignite only while that flag is set.
                switch( ignitionKey )
                {
                    case -1:    // ignition key turned off
                        externalIgnition = IgnitionKey.Drive;
                        m_ignitionKeyReleased = false;
                        break;
                    case 0:    // ignition key released
                        if( m_ignitionKeyReleased ) externalIgnition = IgnitionKey.Ignite;
                        break;
                }
            }
            else if( ignitionKey == 0 ) externalIgnition = IgnitionKey.Off;
        }
        else
        {
            if( ignitionKey == 1 ) externalIgnition = IgnitionKey.Drive;
            m_ignitionKeyReleased = true;
        }

        // Apply input values to the vehicle physics
        input[SteerIndex] = (int)( steerInput * 10000 );
        // Scaling by 10000 maps 1 to 10000 and 0.25 to 2500. The cast truncates toward zero.
        input[ThrottleIndex] = (int)( throttleInput * 10000 );
        input[BrakeIndex] = (int)( brakeInput * 10000 );
        input[HandbrakeIndex] = (int)( handbrakeInput * 10000 );
        input[ClutchIndex] = (int)( clutchInput * 10000 );
        // The enum ordinal minus one, so Off, Drive and Ignite are written as -1, 0 and 1.
        input[IgnitionKeyIndex] = (int)externalIgnition - 1;
    }

    /// <summary>
    /// The button callbacks only latch the pressed state. FixedUpdate applies it on the next
    /// physics step.
    /// </summary>
    public void GasDown()
    {
        gasPressed = true;
    }

    public void GasUp()
    {
        gasPressed = false;

    }

    public void BrakeDown()
    {
        brakePressed = true;

    }
    public void BrakeUp()
    {
        brakePressed = false;

    }
    /// <summary>
    /// Toggles between neutral and reverse, setting the field and the channel entry together. From
    /// 0 it moves to -1 only when canReverse is set. From -1 or any other value it returns to 0.
    /// </summary>
    public void Gear()
    {
        var input = m_vehicle.data.Get( InputChannel );

        switch( gear )//gear var only is 0,-1,1 case
        {
            case 0:
                if( canReverse )//if vehicel is parked
                {
                    gear = -1;//change script var and engine var seperately
                    input[GearIndex] = -1;
                }
                break;
            case -1:
                gear = 0;
                input[GearIndex] = 0;

                break;
            default:
                gear = 0;
                input[GearIndex] = 0;

                break;
        }
    }

    /// <summary>
    /// Flips between 0 and 1, and any other value resets it to released.
    /// </summary>
    public void Handbrake()
    {
        switch( handBrake )
        {
            case 0:
                handBrake = 1;
                break;
            case 1:
                handBrake = 0;

                break;
            default:
                handBrake = 0;
                break;
        }
    }

    public void Steer( float input )
    {
        // Stored unclamped. FixedUpdate multiplies it by 10000, so 1 becomes 10000.
        steerInput = input;
    }
}
