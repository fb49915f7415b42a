/*
 * Flies the helicopter's rigidbody from the device accelerometer and from static flags that other
 * scripts share. FixedUpdate turns calibrated tilt into a relative torque from the main rotor and
 * takes a yaw torque from the tail rotor off it. It also adds lift, autorotation and
 * tilt-correction forces, and picks vertical handling from FLIR altitude hold, hover damping or
 * ground locking. Update spins the rotor models, advances their angles, recomputes the tail rotor
 * speed and clamps rotor_Velocity to 0..1. OnCollisionEnter grades impacts and sets the crash
 * flags that the HUD scripts and Update read; Update then spawns the wreck explosion once.
 */
using System.Collections;
using UnityEngine;

public class helicopter_script : MonoBehaviour
{
	public GameObject main_Rotor_Up_GameObject;
	public GameObject main_Rotor_Down_GameObject;
	public GameObject vrtule_Up_GameObject;
	public GameObject vrtule_Down_GameObject;
	public GameObject main_Rotor_Up_model;
	public GameObject main_Rotor_Down_model;
	/// <summary>
	/// Shared rotor speed fraction that scales lift, main torque, audio pitch and model spin;
	/// Update clamps it to 0..1.
	/// </summary>
	public static float rotor_Velocity = 1f;
	public static float max_Rotor_Velocity = 7200;
	public float max_Rotor_Force = 22241.107f;
	private float rotor_Rotation;
	public float max_tail_Rotor_Force = 15000f;
	public float max_Tail_Rotor_Velocity = 2200f;
	/// <summary>
	/// Recomputed every Update; FixedUpdate multiplies it by max_tail_Rotor_Force to get the yaw
	/// torque.
	/// </summary>
	public static float tail_Rotor_Velocity;
	private float tail_Rotor_Rotation;
	public static bool main_Rotor_Active = true;
	public static bool tail_Rotor_Active = true;
	public float forward_Rotor_Torque_Multiplier = 0.5f;
	public float sideways_Rotor_Torque_Multiplier = 0.5f;
	public bool simulateAccelerometer;
	public bool horizontalOrientation = true;
	/// <summary>
	/// One-shot yaw request: values 1 and 2 shift the tail speed for a single Update, which then
	/// resets it to 0.
	/// </summary>
	public static int tailRotorDirection;
	public GameObject explosion_Prefab;
	public GameObject gearSmoke_prefab;
	public GameObject cross_Horni_Prefab;
	public static bool vrak_low_called;
	public MeshFilter fineMesh;
	public GameObject low_Vrak_explosion;
	public Vector3 newPos;
	public static bool gearDestroyed;
	public static bool crashedHelicopter;

	/// <summary>
	/// Target direction for Calibrate: the gravity reading at calibration time is rotated onto
	/// (0,0,-1).
	/// </summary>
	public Vector3 restPosition = new Vector3(0, 0, -1);
	public Quaternion calibrationRotation;
	/// <summary>
	/// Recalibration request that Update handles and then clears, so Calibrate runs once per
	/// request.
	/// </summary>
	public static bool calibratePressed;

	public AudioSource engineSound;
	public AudioSource gearSound;

	public static Vector3 accelerator;
	public static float xHeli;
	public static float yHeli;
	public static float zHeli;
	public static float rotX;
	public float currentDistance;
	public static bool podVodou;
	public AudioSource bullet_impact_sound;

	public bool lowCrash;
	public bool highCrash;
	public bool gearDestroyCalled;
	public static float pitchAngle;
	public bool tail_normal_rot;

	// autorotation variables
	public bool autorotation;
	public float nasobic;
	public bool doleva;
	public bool ka50;

	/// <summary>
	/// Start runs after every Awake in the scene, so the crash flag is false here even though other
	/// scripts' Awake methods also write it.
	/// </summary>
	public void Start()
	{
		crashedHelicopter = false;
	}

	public void Awake()
	{
		QualitySettings.antiAliasing = 0;

		// The vehicle choice stored in PlayerPrefs selects the counter-rotating rotor animation
		// used in Update.
		if (PlayerPrefs.GetString("vehicle") == "ka50")
			ka50 = true;
		else ka50 = false;

		// Whether a scene object named mi8 exists selects the tail rotor spin mode used in Update.
		GameObject mi8 = GameObject.Find("mi8");
		if (mi8) tail_normal_rot = true;
		else tail_normal_rot = false;

		if (Fly_control.chopper == 2) Flir_script.Apache = true;
		else Flir_script.Apache = false;

		crashedHelicopter = false;
		// This reading uses calibrationRotation before Calibrate sets it; FixedUpdate reads
		// acceleration again on every step, so the value lasts only until then.
		accelerator = Input.acceleration;
		accelerator = calibrationRotation * accelerator;
		Calibrate();

		// Static fields keep their values across scene loads, so a new flight is reset here to
		// uncrashed, above water and outside FLIR.
		podVodou = false;

		vrak_low_called = false;
		gearDestroyed = false;

		Flir_script.inFlir = false;
	}

	public void FixedUpdate()
	{
		// Applying the calibration makes the pose held at calibration read close to zero on x and
		// y.
		accelerator = Input.acceleration;
		accelerator = calibrationRotation * accelerator;

		Vector3 force;

		// Converts the ground ray distance to feet (factor 3.281): 10 units read as 32.81.
		currentDistance = Dashboard_Gauges_Script.groundHit.distance * 3.281f;


		// pokud je zapnuta kamera trcnuti/letadlo se udrzi ve vzduchu
		if (Flir_script.inFlir == true && Dashboard_Gauges_Script.groundHit.distance > 2)
		{
			// Assigning constraints replaces every earlier flag, so here only the Y position is
			// frozen and rotation is free.
			rigidbody.constraints = RigidbodyConstraints.FreezePositionY;

			// In FLIR the tilt input is scaled down sharply: with accelerator.y 0.5 and multiplier
			// 0.5 the x term is about 0.00083, against about 1.58 in normal flight.
			force = new Vector3((accelerator.y * 0.01f) * forward_Rotor_Torque_Multiplier / 3, 1, -(accelerator.x * 0.01f) * sideways_Rotor_Torque_Multiplier);

		}
		else
		{
			// Hover pushes against the sign of vertical speed with 30% of max rotor force along
			// the body's up axis; only an exact zero speed freezes Y.
			if (Hover.hoverIsOn == true)
			{
				if (rigidbody.velocity.y > 0) rigidbody.AddRelativeForce(Vector3.up * max_Rotor_Force * -0.3f);
				else if (rigidbody.velocity.y < 0) rigidbody.AddRelativeForce(Vector3.up * max_Rotor_Force * 0.3f);
				else rigidbody.constraints = RigidbodyConstraints.FreezePositionY;
			}
			else
			{
				// When rychlostInt is below 1 and the ground is less than 1 unit below, yaw
				// rotation is frozen; otherwise every constraint, including a freeze from FLIR or
				// hover, is cleared.
				if (Dashboard_Gauges_Script.rychlostInt < 1 && Dashboard_Gauges_Script.groundHit.distance < 1)
					rigidbody.constraints = RigidbodyConstraints.FreezeRotationY;
				else rigidbody.constraints = RigidbodyConstraints.None;
			}

			// The y component is always 1, so the main rotor adds a constant local-y torque of
			// max_Rotor_Force times rotor_Velocity, which the tail rotor term offsets.
			force = new Vector3(accelerator.y * 19 * (forward_Rotor_Torque_Multiplier / 3), 1, -(accelerator.x * 2.75f) * sideways_Rotor_Torque_Multiplier);

		}

		var rotation_Propulsion = Vector3.zero; // parametr do rotace vrtulnikuv smer

		if (main_Rotor_Active == true)
		{
			// Main torque scales with rotor speed, so it falls to zero as rotor_Velocity reaches
			// 0.
			rotation_Propulsion += force * max_Rotor_Force * rotor_Velocity;

			// autorotace, protoze motor je vypnuty a helikoptera smeruje pozpatku
			if (Dashboard_Gauges_Script.groundHit.distance > 2)
			{
				// Autorotation is flagged only above 2 units with the engine off and rotor speed
				// below 0.3; at or below 2 units the flag keeps its previous value, and Update
				// reads it to lower the tail speed.
				if (rotor_Velocity < 0.3f && engine_button.engineOff == true)
				{
					autorotation = true;
					Vector3 localVelocity = rigidbody.velocity;
					Vector3 localVelocityHeli = transform.InverseTransformDirection(localVelocity);
					// The extra lift of 40% of max force applies only while the local z velocity
					// is positive.
					if (localVelocityHeli.z > 0)
						rigidbody.AddRelativeForce(Vector3.up * max_Rotor_Force * 0.4f); // udela kulbitu nahore pouze kdyz vrtulnik jede zpetky
				}
				else
				{
					autorotation = false;
				}
			}

			// Lift scales with rotor speed once it is above 0.4 and the engine is not starting; at
			// full speed it equals max_Rotor_Force, about 22241 with the default.
			if (engine_button.starting == false && rotor_Velocity > 0.4f) rigidbody.AddRelativeForce(Vector3.up * max_Rotor_Force * rotor_Velocity);

			// prekutneni dopredu
			if (Vector3.Angle(Vector3.up, transform.forward) > 100) rigidbody.AddRelativeForce(Vector3.forward * max_Rotor_Force * rotor_Velocity / 2);
			// The angle from world up to the nose selects a correction: above 100 the push is
			// forward at half the rotor-scaled force, below 80 it is backward at a third, and
			// between 80 and 100 there is none.
			if (Vector3.Angle(Vector3.up, transform.forward) < 80) rigidbody.AddRelativeForce(-Vector3.forward * max_Rotor_Force * rotor_Velocity / 3);

			// pomalejsi otaceni na zemi
			if (Vector3.Angle(Vector3.up, transform.up) < 80)
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0), Time.deltaTime * rotor_Velocity * 2);
		}

		// Tail torque acts against the main rotor's local-y term; Update chooses
		// tail_Rotor_Velocity so that the two normally cancel.
		if (tail_Rotor_Active == true) rotation_Propulsion -= Vector3.up * max_tail_Rotor_Force * tail_Rotor_Velocity;

		rigidbody.AddRelativeTorque(rotation_Propulsion);

		pitchAngle = Vector3.Angle(rigidbody.velocity.normalized, Vector3.forward);
	}

	public void Update()
	{
		if (calibratePressed == true)
		{
			Calibrate();
			calibratePressed = false;
		}

		// Engine audio pitch follows rotor speed, so a stopped rotor gives a pitch of 0.
		audio.pitch = rotor_Velocity;

		// While paused, the rotor models and their accumulated angles stop; the tail speed and the
		// clamp below still update.
		if (Pause_script.pauseValue == false)
		{
			// For the ka50 the two rotor models turn in opposite directions at twice the
			// accumulated angle, and the lower one is tipped 90 degrees about z.
			if (ka50 == true)
			{
				if (main_Rotor_Active == true)
				{
					main_Rotor_Up_model.transform.rotation = transform.rotation * Quaternion.Euler(0, rotor_Rotation * 2, 0);
				}

				if (tail_Rotor_Active == true)
				{
					main_Rotor_Down_model.transform.rotation = transform.rotation * Quaternion.Euler(0, -rotor_Rotation * 2, 90);
				}
			}
			else
			{
				if (main_Rotor_Active == true)
				{
					main_Rotor_Up_model.transform.rotation = transform.rotation * Quaternion.Euler(0, -rotor_Rotation * 2, 0);
				}
				if (tail_Rotor_Active == true)
				{
					// With mi8 present the tail model is set directly from tail_Rotor_Rotation;
					// otherwise it is rotated a step each frame, reversed and at half rate once
					// the engine is off.
					if (tail_normal_rot == true)
						main_Rotor_Down_model.transform.rotation = transform.rotation * Quaternion.Euler(tail_Rotor_Rotation, 0, 0);
					else
					{
						if (engine_button.engineOff == false) main_Rotor_Down_model.transform.Rotate(-rotor_Rotation * 0.05f, 0, 0);

						if (engine_button.engineOff == true && rotor_Velocity > 0)
							main_Rotor_Down_model.transform.Rotate(rotor_Rotation * 0.025f, 0, 0);
					}
				}
			}
			// During start-up or spin-down the main angle uses a factor of 0.1, and the tail uses
			// 7 below rotor speed 0.2 and 0.4 above it.
			if (engine_button.starting == true || engine_button.rotationTurningOff == true)
			{
				if (rotor_Velocity < 0.2f)
				{
					rotor_Rotation += max_Rotor_Velocity * (rotor_Velocity * 0.1f) * Time.deltaTime;
					tail_Rotor_Rotation += max_Tail_Rotor_Velocity * (rotor_Velocity * 7) * Time.deltaTime;
				}
				else
				{
					rotor_Rotation += max_Rotor_Velocity * (rotor_Velocity * 0.1f) * Time.deltaTime;
					tail_Rotor_Rotation += max_Tail_Rotor_Velocity * (rotor_Velocity * 0.4f) * Time.deltaTime;
				}
			}
			else
			{
				// Normal running at rotor speed 1 adds 7200*4 = 28800 degrees per second to the
				// main angle.
				rotor_Rotation += max_Rotor_Velocity * (rotor_Velocity * 4) * Time.deltaTime;
				tail_Rotor_Rotation += max_Tail_Rotor_Velocity * (rotor_Velocity * 14) * Time.deltaTime;
			}
		}


		var needed_Velocity = rigidbody.mass * Mathf.Abs(Physics.gravity.y) / max_Rotor_Force;

		float staticTailRotVelocity;
		// With default forces the base value is 22241.107*rotor_Velocity/15000, about 1.483 at
		// full speed, so the tail torque matches the main rotor's y torque; autorotation fixes it
		// at a fifth of that, about 0.297.
		if (autorotation == true) staticTailRotVelocity = ((max_Rotor_Force / 5) / max_tail_Rotor_Force);
		else staticTailRotVelocity = (max_Rotor_Force * rotor_Velocity / max_tail_Rotor_Force);

		// pocita se rotace vrtule a klesani, tailRotorDirection priradi danou hodnotu podle strany otocky
		if (Flir_script.inFlir == false)
		{
			// A request offsets the tail speed by 0.7, about 10500 torque with the defaults; with
			// no request, bank sets the offset, so transform.right at 60 degrees from up adds
			// (90-60)/100 = 0.3.
			if (tailRotorDirection == 1)
			{
				tail_Rotor_Velocity = staticTailRotVelocity - 0.7f;
				tailRotorDirection = 0;
			}
			else if (tailRotorDirection == 2)
			{
				tail_Rotor_Velocity = staticTailRotVelocity - -0.7f;
				tailRotorDirection = 0;
			}
			else
			tail_Rotor_Velocity = staticTailRotVelocity + ((90 - Vector3.Angle(Vector3.up,
			transform.right)) / 100);
		}
		else
		{
			// In FLIR a request offsets the tail speed by only 0.025, and bank has no effect.
			if (tailRotorDirection == 1)
			{
				tail_Rotor_Velocity = staticTailRotVelocity - 0.025f;
				tailRotorDirection = 0;
			}
			else if (tailRotorDirection == 2)
			{
				tail_Rotor_Velocity = staticTailRotVelocity - -0.025f;
				tailRotorDirection = 0;
			}
			else tail_Rotor_Velocity = staticTailRotVelocity - 0;
		}

		// The clamp comes after rotor spin and tail speed have already used this frame's value, so
		// an out-of-range value set elsewhere affects one frame first.
		if (rotor_Velocity > 1) rotor_Velocity = 1;
		else if (rotor_Velocity < 0) rotor_Velocity = 0;

		// gearDestroyCalled is never reset here, so the wreck explosion spawns at most once per
		// instance.
		if (gearDestroyed == true && gearDestroyCalled == false)
		{
			Instantiate(low_Vrak_explosion, transform.position, transform.rotation);
			gearDestroyCalled = true;
		}
	}

	public void OnCollisionEnter(Collision collision)
	{
		if (collision.relativeVelocity.magnitude > 8)
		{
			// A hit counts as a crash when its overall relative speed is above 8 and its relative
			// y component is above 15.
			if (collision.relativeVelocity.y > 15f)
			{
				if (gearDestroyed != true)
				gearDestroyed = true;

				Instantiate(explosion_Prefab, transform.position, transform.rotation);
				Hover.hoverIsOn = false;
				engine_button.engineOff = true;
				crashedHelicopter = true;
				highCrash = true;
			}
		}


		// The relative y is weighted by how closely the impact direction matches the body's own
		// velocity (dot product from -1 to 1): fully aligned with y 9 gives 9, which is above 8
		// and crashes.
		if (Vector3.Dot(collision.relativeVelocity.normalized, rigidbody.velocity.normalized) *
		collision.relativeVelocity.y > 8f)
		{
			if (gearDestroyed != true)
			gearDestroyed = true;

			Instantiate(explosion_Prefab, transform.position, transform.rotation);
			Hover.hoverIsOn = false;
			engine_button.engineOff = true;
			crashedHelicopter = true;
			highCrash = true;
		}

		// The same weighting on z crashes at beyond 5 in either direction, but only when the
		// ground is more than 1 unit below.
		if (Vector3.Dot(collision.relativeVelocity.normalized, rigidbody.velocity.normalized) *
		collision.relativeVelocity.z > 5f || Vector3.Dot(collision.relativeVelocity.normalized, rigidbody.velocity.normalized) *
		collision.relativeVelocity.z < -5f)
		{
			if (Dashboard_Gauges_Script.groundHit.distance > 1)
			{
				Instantiate(explosion_Prefab, transform.position, transform.rotation);
				Hover.hoverIsOn = false;
				engine_button.engineOff = true;
				crashedHelicopter = true;
				highCrash = true;
			}
		}

		// Smoke spawns on any collision while rychlostInt is above 30, whether or not the hit
		// counts as a crash.
		if (Dashboard_Gauges_Script.rychlostInt > 30) Instantiate(gearSmoke_prefab, transform.position, transform.rotation);

		// Once crashed, a further aligned vertical hit above 5 sets gearDestroyed, and Update then
		// spawns the wreck explosion.
		if (crashedHelicopter == true)
		{
			if (Vector3.Dot(collision.relativeVelocity.normalized, rigidbody.velocity.normalized) *
			collision.relativeVelocity.y > 5f) gearDestroyed = true;
		}
	}

	/// <summary>
	/// FromToRotation aligns direction only and keeps length, so a device held as at calibration
	/// reads along (0,0,-1) with x and y near zero.
	/// </summary>
	public void Calibrate()
	{
		Vector3 accel = Input.acceleration;
		calibrationRotation = Quaternion.FromToRotation(accel, restPosition);
	}

	/// <summary>
	/// Coroutine that sets the crash flag ten seconds after StartCoroutine launches it.
	/// </summary>
	public IEnumerator Delay()
	{
		yield return new WaitForSeconds(10);
		crashedHelicopter = true;
	}
}
