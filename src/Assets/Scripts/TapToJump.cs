/*
 * Controls the player character and its run. Start leaves the body kinematic, and timed Invokes
 * play a look-up animation after 1 s, launch at 4.1 s and end the launch boost 2.5 s later. While
 * the boost lasts, Update pins the velocity to force. Update also wraps the character between the
 * screen edges, shows the coin and star scores, sets the VelocityUp and VelocityDown flags when
 * vertical motion changes sign, and holds a constant upward velocity while applyForceOnPlayer is
 * set. Movement by the A and D keys and by device tilt works only once the launch has set
 * canSantaMove.
 */
using UnityEngine;

public class TapToJump : MonoBehaviour {
	
	public Vector2 force;
	public float speed;
	Animator animatorController;
	
	float velocity;
	bool velocityControllerUp;
	bool velocityControllerDown;
	
	public float accelerationFactor;
	
	public bool dead;
	
	public bool hasCollectSuperJump;
	
	public bool applyForceOnPlayer;
	public float constantPropellerVelocity;
	
	public bool powerJumpModeActive;
	
	bool initialBurstChecker;
	public bool isInitialBoostOn;
	
	bool isGrounded;
	
	//SCORE COUNTERS
	public int coinScore;
	public int starScore;
	public GUIText coinScoreGUI;
	public GUIText starScoreGUI;
	
	public int distance;
	
	//BOUNDARIES
	float boundaryDistance;
	
	//Gyroscopes and boundaries based on screen resolution:
    double aspectRatio;
	
	bool canSantaMove;
	
	//SINGLETONS
	
	LevelGeneratorScript levelGeneratorScript;

		
	void Start ()
	{ 
		
       
        
        //SET THE BOUNDARIES BASED ON SCREEN RESOLUTION
        aspectRatio = (float)Screen.height/(float)Screen.width;

        // Rounding lets a 4:3 screen match exactly: 1024/768 = 1.333 rounds to 1.33 and gives a
        // boundary of 4.2 units; every other ratio uses 3.8.
        aspectRatio = System.Math.Round(aspectRatio, 2);
        if (aspectRatio == 1.33)
        {
            boundaryDistance = -4.2f;
        }
        else
        {
            boundaryDistance = -3.8f;
        }

		applyForceOnPlayer = false;
		
		hasCollectSuperJump = false;
		powerJumpModeActive = false;
		
		isInitialBoostOn = false;
		isGrounded = true;
		canSantaMove = false;
		
		coinScore = 0;
		starScore = 0;
		
		
		
		
		rigidbody2D.isKinematic = true;
		
		velocityControllerUp = true;
		velocityControllerDown = true;
		
		animatorController = GetComponent <Animator>();
		animatorController.SetBool("IsGrounded", true);
		
		dead = false;
		
		HandleFontSize();
		Invoke("LaunchStartUpAnimations",1);
		Invoke ("StartGame",4.1f);
		
		InvokeRepeating("UpdateDistance",0,1);
		
		//Initialize SINGLETONS:
		levelGeneratorScript = Camera.main.GetComponent <LevelGeneratorScript>(); 
		
	}
	void HandleFontSize()
	{
		// The font size scales with screen width; for example, 700 px wide gives 100.
		coinScoreGUI.fontSize = Screen.width/7;
		starScoreGUI.fontSize = Screen.width/7;
		
		
	}
	
	void LaunchStartUpAnimations()
	{
		animatorController.SetTrigger("LookingUp");
	}
	
	
	void ApplyShortBursts ()
	{
		Debug.Log ("applying force");
		rigidbody2D.isKinematic = false;
		rigidbody2D.AddForce ( new Vector2(50,5.1f));
		
	}
	void StartGame()
	{
		// Start left the body kinematic, and this branch makes it dynamic, so the launch runs only
		// once.
		if(rigidbody2D.isKinematic)
		{
			levelGeneratorScript.PlayStartBoostSound();
			
			rigidbody2D.isKinematic = false;
			
			
			isInitialBoostOn = true;
			isGrounded = false;
			canSantaMove = true;
			initialBurstChecker = true;
			rigidbody2D.velocity = force;
			
			MainCameraScript mainCameraScript = Camera.main.GetComponent <MainCameraScript>();
			mainCameraScript.gameHasStarted = true;
			
			
			Invoke ("InitialBurst",2.5f);
			
			
		}
	}
	
	
	void InitialBurst ()
	{
		initialBurstChecker = false;
		isInitialBoostOn = false;
		animatorController.SetBool("IsGrounded", false);
		
	}
	
	void UpdateDistance()
	{
		// Truncates the height to whole units once a second, driven by the InvokeRepeating in
		// Start.
		distance = (int)transform.position.y;
	}

	
	void Update ()
	{
        // Wraps horizontally: with a boundary of -4.2, x below -4.3 jumps to 4.0, and x above 4.2
        // jumps to -4.2.
        if (transform.position.x < boundaryDistance - .1)
        {
            transform.position = transform.position + new Vector3(-transform.position.x + -boundaryDistance - 0.2f, 0, 0);
        }

        if (transform.position.x > -boundaryDistance)
        {
            transform.position = transform.position + new Vector3(-transform.position.x + boundaryDistance, 0, 0);
        } 
		


		starScoreGUI.text = starScore.ToString();
		coinScoreGUI.text = coinScore.ToString();
		
		//Boost the start of santa!!
		if(initialBurstChecker)
		{
			rigidbody2D.velocity = force;
		}
			
			
		velocity = rigidbody2D.velocity.y;
		
		// The paired flags make each animator change fire once per change of direction rather than
		// every frame.
		if(velocity > 0 && velocityControllerUp)
		{
			velocityControllerUp = false;
			velocityControllerDown = true;
			
			animatorController.SetBool("VelocityUp", true);
			animatorController.SetBool("VelocityDown", false);
		}
		
		if(velocity < 0 && velocityControllerDown)
		{
			velocityControllerUp = true;
			velocityControllerDown = false;
			
			animatorController.SetBool("VelocityDown", true);
			animatorController.SetBool("VelocityUp", false);
		}

		if(applyForceOnPlayer)
		{
			rigidbody2D.velocity = new Vector2(0,constantPropellerVelocity);
			
		}
		
		// -Vector3.right moves the character left on A, and -Vector3.left moves it right on D.
		if(Input.GetKey("a") && canSantaMove)
			transform.Translate(-Vector3.right * speed * Time.deltaTime);
			
        if(Input.GetKey("d") && canSantaMove)
       		transform.Translate(-Vector3.left * speed * Time.deltaTime);
		
		if(powerJumpModeActive)
		{
			transform.localScale = new Vector3(1.2f,1.2f,1.2f);
		}
		
		
	}
	
	void FixedUpdate()
	{
		if(canSantaMove)
		transform.Translate(Input.acceleration.x * accelerationFactor, 0, 0);
		
		
		
	}
	
	
}
