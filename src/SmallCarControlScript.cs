/*
 * Drives a four-wheel car from touch buttons, or from the keyboard in the Windows editor, and
 * draws those buttons. Start must run first: it sizes the button rects from the screen and lowers
 * the centre of mass. Update reads touches into the shared brake, wheelInput and isDirForward
 * fields and swaps cameras. FixedUpdate turns those fields into motor torque, rear brake torque
 * and front steering taken from the static xAxis. OnGUI draws the button textures.
 */
using UnityEngine;

[System.Serializable]
public class SmallCarControlScript : MonoBehaviour
{
	public WheelCollider WheelFL;
	public WheelCollider WheelFR;	
	public WheelCollider WheelRL;
	public WheelCollider WheelRR;
	
	public Transform WheelFLTrans;
	public Transform WheelFRTrans;
	public Transform WheelRLTrans;
	public Transform WheelRRTrans;
	/// <summary>
	/// Each wheel's torque is this value times the input, so at the default 70 full input gives 70
	/// per wheel.
	/// </summary>
	public float MaxTorque = 70;
	public Camera Maincamera, Secondcamera;
	public Texture2D CameraStyle;
	private Rect CameraRect;
	public Renderer rend;
	bool brake = false;
	bool Race = false;
	private bool isDirForward = true;
	public string textTime;
	public Rect BrakeRect;
	private Rect accRect;
	public Texture2D accStyle, BrakeStyle;
	public Rect GareRect = new Rect();
	public Rect ControlRect = new Rect();
	public Rect GareRectFwd = new Rect(), GareRectRev = new Rect();
	public Texture2D GareTexFwd, GareTexRev;
	private int w, h;
	/// <summary>
	/// Touch throttle of -1, 0 or 1, used by FixedUpdate outside the Windows editor.
	/// </summary>
	public int wheelInput = 0;
	bool Onetime = false;
	float tempFloat = 0;
	[System.NonSerialized]
	public static float xAxis;
	public bool isBtnVisible = true;

	public void Start()
	{		
		w = Screen.width;
		h = Screen.height;
		// Rects are fractions of the screen size read once here, so later resolution changes don't
		// move them; on a 1920-wide screen CameraRect starts at x 1632 and is about 230 wide.
		CameraRect = new Rect (0.85f * w, 0.5f * h, 0.12f * w, 0.2f * h);
		BrakeRect = new Rect (0.9f * w, 0.8f * h, 0.09f * w, 0.2f * h);
		accRect = new Rect (0.7f * w, 0.8f * h, 0.09f * w, 0.2f * h);
		GareRect = new Rect (w * 0.9f, h * 0.15f, w * 0.08f, h * 0.2f);
		ControlRect = new Rect (0.9f * w, 0.15f * h, 0.3f * w, .3f * h);
		// The forward and reverse gear rects are identical, and only GareRectFwd is hit-tested and
		// drawn.
		GareRectFwd = new Rect (w * 0.9f, h * 0.15f, w * 0.08f, h * 0.2f);
		GareRectRev = new Rect (w * 0.9f, h * 0.15f, w * 0.08f, h * 0.2f);
		Time.timeScale = 1;
		// centerOfMass is a struct copy, so it is edited and then written back to take effect.
		Vector3 centerOfMass = GetComponent<Rigidbody>().centerOfMass;
		centerOfMass.y = -0.5f;
		GetComponent<Rigidbody>().centerOfMass = centerOfMass;
	}

	public void FixedUpdate(){
		// When not braking, the rear brakes are released and all four wheels get the same torque.
		if (!brake) {
			WheelRR.brakeTorque = 0;
			WheelRL.brakeTorque = 0;
			// In the Windows editor, the Vertical axis replaces touch throttle; 0.5 gives 35 per
			// wheel at the default MaxTorque. Only the front wheels steer, at 18 degrees when
			// xAxis is 1.
			if (Application.platform == RuntimePlatform.WindowsEditor) 
			{
				WheelRL.motorTorque = MaxTorque * Input.GetAxis ("Vertical");
				WheelRR.motorTorque = MaxTorque * Input.GetAxis ("Vertical");		
				WheelFL.motorTorque = MaxTorque * Input.GetAxis ("Vertical");
				WheelFR.motorTorque = MaxTorque * Input.GetAxis ("Vertical");		

				WheelFL.steerAngle = xAxis * 18;
				WheelFR.steerAngle = xAxis * 18;
			}
			else
			{
				WheelRL.motorTorque = MaxTorque * wheelInput;
				WheelRR.motorTorque = MaxTorque * wheelInput;		
				WheelFL.motorTorque = MaxTorque * wheelInput;
				WheelFR.motorTorque = MaxTorque * wheelInput;		

				WheelFL.steerAngle = xAxis * 18;
				WheelFR.steerAngle = xAxis * 18;
			}
		}
			else {
			// Braking holds only the rear wheels at 200 and cuts all motor torque.
			WheelRR.brakeTorque = 200;
			WheelRL.brakeTorque = 200;
			WheelRR.motorTorque = 0;
			WheelRL.motorTorque = 0;
			WheelFR.motorTorque = 0;
			WheelFL.motorTorque = 0;
		}
		// This runs after the branch above, so holding Space overrides it for this step, whatever
		// the brake flag is.
		if(Input.GetKey(KeyCode.Space))
		{
			WheelRR.brakeTorque = 200;
			WheelRL.brakeTorque = 200;
			WheelRR.motorTorque = 0;
			WheelRL.motorTorque = 0;
			WheelFR.motorTorque = 0;
			WheelFL.motorTorque = 0;
			print("Brake Pressed");
		}
		else if(Input.GetKeyUp(KeyCode.Space))
			print("Brake Up");
	}

	public void Update()
	{		
		// Engine pitch follows speed: 10 m/s gives 0.5, and standing still clamps to the 0.1
		// floor.
		float engineAudioSpeed = GetComponent<Rigidbody>().velocity.magnitude / 20;
		GetComponent<AudioSource>().pitch = Mathf.Clamp(engineAudioSpeed, 0.1f, 4.0f);
		// Suspension is shortened while braking and is not restored anywhere in this class.
		if (brake) {
			WheelFL.suspensionDistance = 0.15f;
			WheelFR.suspensionDistance = 0.15f;
			WheelRL.suspensionDistance = 0.15f;
			WheelRR.suspensionDistance = 0.15f;
		}
		for (int i = 0; i < Input.touches.Length; i++) {		
			Touch t = Input.touches [i];
			// Touch y counts from the bottom but GUI rects count from the top, so y is flipped
			// before hit-testing.
			Vector2 pos = new Vector2(t.position.x, Screen.height- t.position.y) ;
			
			// Only the Began phase toggles the gear, so one tap flips it once.
			if (t.phase == TouchPhase.Began && GareRectFwd.Contains (pos)) {
				isDirForward = !isDirForward;
			}
			if ((t.phase != TouchPhase.Canceled) && (t.phase != TouchPhase.Ended)) {
				if (CameraRect.Contains (pos)) {
					if (Maincamera.enabled == true) {
						Secondcamera.enabled = true;
						Maincamera.enabled = false;
					} else if (Secondcamera.enabled == true) {
						Maincamera.enabled = true;
						Secondcamera.enabled = false;
					}
				}
				
				if (BrakeRect.Contains (pos)) {
					
					brake = true;
				}
			} else if (accRect.Contains (pos)) {
				if (isDirForward) {
					wheelInput = -1;
				} else {
					wheelInput = 1;
				}
			} else {
				// A touch that ends anywhere else clears both the brake and the throttle.
				if (t.phase == TouchPhase.Canceled || t.phase == TouchPhase.Ended) {
					brake = false;
					
					wheelInput = 0;
				}
			}
			
		}
	}

	public void MapGamePlayMenu()
	{
		// Both gear textures are drawn in the forward rect.
		if(isDirForward)
			GUI.DrawTexture(GareRectFwd, GareTexFwd);
		else
			GUI.DrawTexture(GareRectFwd, GareTexRev);
	}

	public void OnGUI()
	{
		GUI.DrawTexture(accRect, accStyle);
		GUI.DrawTexture(BrakeRect, BrakeStyle);
		
		
		GUI.DrawTexture(CameraRect, CameraStyle);	
		
		GUI.DrawTexture(CameraRect, CameraStyle);	
		MapGamePlayMenu();
	}
}
