/*
 * Shows the end-of-run results: it reads the coin, star and distance values stored in PlayerPrefs,
 * combines them into a final score, and sizes the text to the screen width. It also counts plays
 * to decide when to show the rate prompt.
 */
using UnityEngine;

public class FinalScoreDisplay : MonoBehaviour {

	public GUIText scoreText;
	public GUIText distanceGUI;
	public GUIText coinScoreGUI;
	public GameObject rateIt;

	public static string screenshotFilename = "someScreenshot.png";

	public int finalScore;
	private double aspectRatio;


	public AudioClip[] audioClipArray;
	private AudioClip buttonSound;
	
	public void PlayButtonSound() {
		audio.PlayOneShot(buttonSound);
	}

	private void HandleRateItPlayerPreferences() {

		// If the rate it key doesnt exist then create key with 1 playthrough
		if(!PlayerPrefs.HasKey("noOfTimesPlayed")) {
			PlayerPrefs.SetInt("noOfTimesPlayed", 1);
		}

		// If the rate it key does exist then add to counter (modulo)
		if(PlayerPrefs.HasKey("noOfTimesPlayed")) {
			// On the first play the key is set to 1 above and then raised to 2 here.
			int noOfTimesPlayed = PlayerPrefs.GetInt("noOfTimesPlayed");
			noOfTimesPlayed++;
			PlayerPrefs.SetInt("noOfTimesPlayed", noOfTimesPlayed);

			// The prompt appears on counts 7, 14, 21 and so on, unless either opt-out key exists.
			if(!PlayerPrefs.HasKey("mustNotShowRateIt") && !PlayerPrefs.HasKey("alreadyRated") && noOfTimesPlayed % 7 == 0) {
				rateIt.SetActive(true);
				// ActivateGUI restores these texts later.
				DeactivateGUI();
			}
			
		}

	}


	// Use this for initialization
	void Start () {
		buttonSound = audioClipArray[0];

		int coinScore = PlayerPrefs.GetInt("CoinScore");
		int starScore = PlayerPrefs.GetInt("StarScore");

		coinScoreGUI.text = coinScore.ToString();

		int distance = PlayerPrefs.GetInt("Distance");
		distanceGUI.text = distance.ToString();

		// For example, 10 coins, 5 stars and a distance of 100 give 145.
		finalScore = (coinScore * 4) + (starScore * 1) + distance;
		scoreText.text = finalScore.ToString();

		string finalScoreTweet = "my score :"+finalScore.ToString()+"!";


		HandleFontSize();
		HandleRateItPlayerPreferences();
	}

	private void DeactivateGUI() {
		scoreText.enabled = false;
		distanceGUI.enabled = false;
	}

	public void ActivateGUI() {
		scoreText.enabled = true;
		distanceGUI.enabled = true;
		coinScoreGUI.enabled = true;
	}

	private void HandleFontSize() {

		// Integer division, so a screen 800 pixels wide gives a font size of 80.
		scoreText.fontSize = Screen.width/10;
		distanceGUI.fontSize = Screen.width/10;
		coinScoreGUI.fontSize = Screen.width/10;
	}


	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape)) {
			Application.LoadLevel("StartScreen");
		}

	}
}
