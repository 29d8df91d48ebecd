using UnityEngine;
using UnityEngine.SocialPlatforms;

//What this script does is 2 things.
//1 when the character touches the platforms with a velocity less than zero,
//i.e. coming down from the top, the character jumps on the platform with OnTriggerEnter2D.
//2 It checks the distance of the character and deactivates any objects 12 m below so as to save cycles
//for the game which would be eventually lost if it were to be rendering an object behind the camera.

//It also triggers the spring animation.

public class Platform : MonoBehaviour {

	public float velocity;
	private GameObject character;
	public bool removable;

	// Use this for initialization
	void Start () {
		character = GameObject.FindGameObjectWithTag ("Player");
	 }
	
	// Update is called once per frame
	void Update () {
		float distance = character.transform.position.y - transform.position.y;
		if (distance > 12) 
		{
			gameObject.SetActive(false);
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player")
			{
				if(other.rigidbody2D.velocity.y<0)
				{
					if(removable)
					{
						Destroy(this.gameObject);
					}
				TapToJump tapToJump = other.gameObject.GetComponent<TapToJump>();
				LevelGeneratorScript levelGeneratorScript = Camera.main.GetComponent<LevelGeneratorScript>();


				if(tapToJump.dead ==false)
					{
						other.rigidbody2D.velocity = new Vector2(0,velocity);

					if(this.gameObject.name != "Spring")
						{
							moveAway();
							int random1 = Random.Range(1,10);
                             if(random1 == 5)
                                {
                                 levelGeneratorScript.PlayCharacterVoice();
                                }
						}
					}
					if(gameObject.name == "Spring")
					{
						Animator anim = GetComponent<Animator>();
						anim.SetTrigger("SpringJump");
					}
			
					levelGeneratorScript.PlayPadSound();
				}
			}

	}

	void moveAway()
	{
		Vector3 startPos= gameObject.transform.position;
		Vector3 endPos = gameObject.transform.position + new Vector3 (0, -1.4f, 0);
		transform.position = Vector3.Lerp (startPos, endPos, 0.05f);
		Invoke ("moveIn", 0.05f);


	}

	void moveIn()
	{
		Vector3 startPos= gameObject.transform.position;
		Vector3 endPos = gameObject.transform.position + new Vector3 (0, 1.4f, 0);
		transform.position = Vector3.Lerp (startPos, endPos, 0.05f);
	}
}
