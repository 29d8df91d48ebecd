/*
 * Builds an endless vertical level and serves as the shared sound player for gameplay events.
 * Start pulls named clips out of a fixed-order Inspector array and finds the Player-tagged object.
 * After that, each frame in which the player has climbed past a threshold spawns one layout prefab
 * at the next 10-unit height and raises the threshold by 10. Which prefabs can appear depends on
 * that height: a fixed opener, then an early pool, then a middle pool, then an even mix of late
 * and hard pools. Start must run before Update, because Update reads the character it finds.
 */
using System;
using UnityEngine;
public class LevelGeneratorScript : MonoBehaviour {
	/// <summary>
	/// The Player-tagged object whose height decides when the next chunk is spawned.
	/// </summary>
	private GameObject character;
	/// <summary>
	/// The player must be above this height for a spawn to happen. After each spawn it is reset to
	/// position - 10.
	/// </summary>
	private float yBottom;
	private float yTop;
	/// <summary>
	/// The layout number chosen for the current spawn. It selects both the prefab path and the name
	/// number.
	/// </summary>
	private int index;
	/// <summary>
	/// The world y of the next chunk. It starts at 0 and only ever grows by 10, so it holds exact
	/// multiples of 10.
	/// </summary>
	private float position;
	/// <summary>
	/// Must hold at least 26 clips, in the slot order Start reads them (0–10 effects, 11–24 voices,
	/// 25 start boost).
	/// </summary>
	public AudioClip[] audioClipArray;
	private AudioClip chickenSound;
	private AudioClip gem1;
	private AudioClip gem2;
	private AudioClip gem3;
	private AudioClip padSound;
	private AudioClip specialJumpSound;
	private AudioClip breakPadSound;
	private AudioClip trampolineSound;
	private AudioClip trampoline2Sound;
	private AudioClip deathByEnemy;
	private AudioClip missDeath;
	private AudioClip startBoost;
	private AudioClip characterVoice1;
	private AudioClip characterVoice2;
	private AudioClip characterVoice3;
	private AudioClip characterVoice4;
	private AudioClip characterVoice5;
	private AudioClip characterVoice6;
	private AudioClip characterVoice7;
	private AudioClip characterVoice8;
	private AudioClip characterVoice9;
	private AudioClip characterVoice10;
	private AudioClip characterVoice11;
	private AudioClip characterVoice12;
	private AudioClip characterVoice13;
	private AudioClip characterVoice14;
	/// <summary>
	/// Set to the last spawned index after every spawn. It reads 99 until the first chunk is
	/// placed.
	/// </summary>
	private int previousIndex = 99;

	
	/// <summary>
	/// Each Play method fires its clip with PlayOneShot on this object's AudioSource, so
	/// overlapping sounds do not cut one another off. The methods are public so that other
	/// components can trigger them.
	/// </summary>
	public void PlayChickenSound(){
		audio.PlayOneShot(chickenSound);	
	}
	public void playGem1Sound(){
		audio.PlayOneShot(gem1);
	}
	public void playGem2Sound(){
		audio.PlayOneShot(gem2);
	}
	public void playGem3Sound(){
		audio.PlayOneShot(gem3);
	}
	public void PlayPadSound(){
		audio.PlayOneShot(padSound);
	}
	public void PlaySpecialJumpSound(){
		audio.PlayOneShot(specialJumpSound);
	}
	public void PlayBreakPadSound(){
		audio.PlayOneShot(breakPadSound);	
	}
	public void PlayTrampolineSound(){
		audio.PlayOneShot(trampolineSound);
	}
	public void PlayDeathByEnemy(){
		audio.PlayOneShot(deathByEnemy);
	}
	public void Playtrampoline2Sound(){
		audio.PlayOneShot(trampoline2Sound);
	}
	public void PlayDeathByMissingPlatform(){
		audio.PlayOneShot(missDeath);
	}
	public void PlayStartBoostSound(){
		audio.PlayOneShot(startBoost);
	}
	/// <summary>
	/// The integer Random.Range excludes its upper bound, so x is 1 to 14. Exactly one voice plays,
	/// each with a 1 in 14 chance.
	/// </summary>
	public void PlayCharacterVoice(){
		int x = UnityEngine.Random.Range(1,15);
		if(x==1){
			audio.PlayOneShot (characterVoice1);
		}
		if(x==2){
			audio.PlayOneShot (characterVoice2);
		}
		if(x==3){
			audio.PlayOneShot (characterVoice3);
		}
		if(x==4){
			audio.PlayOneShot (characterVoice4);
		}
		if(x==5){
			audio.PlayOneShot (characterVoice5);
		}
		if(x==6){
			audio.PlayOneShot (characterVoice6);
		}
		if(x==7){
			audio.PlayOneShot (characterVoice7);
		}
		if(x==8){
			audio.PlayOneShot (characterVoice8);
		}
		if(x==9){
			audio.PlayOneShot (characterVoice9);
		}
		if(x==10){
			audio.PlayOneShot (characterVoice10);
		}
		if(x==11){
			audio.PlayOneShot (characterVoice11);
		}
		if(x==12){
			audio.PlayOneShot (characterVoice12);
		}
		if(x==13){
			audio.PlayOneShot (characterVoice13);
		}
		if(x==14){
			audio.PlayOneShot (characterVoice14);
		}
	}
	/// <summary>
	/// Copies clips out by fixed slot. If the array is shorter than 26, indexing throws at the
	/// first missing slot and the rest of Start is skipped. That includes the player lookup, which
	/// Update needs.
	/// </summary>
	private void Start () {
		
		
		chickenSound = audioClipArray[0];
		gem1 = audioClipArray[1];
		gem2 = audioClipArray[2];
		gem3 = audioClipArray[3];
		padSound = audioClipArray[4];
		specialJumpSound = audioClipArray[5];
		breakPadSound = audioClipArray[6];
		trampolineSound = audioClipArray[7];
		trampoline2Sound = audioClipArray[8];
		deathByEnemy = audioClipArray[9];
		missDeath = audioClipArray[10];
		characterVoice1 = audioClipArray[11];
		characterVoice2 = audioClipArray[12];
		characterVoice3 = audioClipArray[13];
		characterVoice4 = audioClipArray[14];
		characterVoice5 = audioClipArray[15];
		characterVoice6 = audioClipArray[16];
		characterVoice7 = audioClipArray[17];
		characterVoice8 = audioClipArray[18];
		characterVoice9 = audioClipArray[19];
		characterVoice10 = audioClipArray[20];
		characterVoice11 = audioClipArray[21];
		characterVoice12 = audioClipArray[22];
		characterVoice13 = audioClipArray[23];
		characterVoice14 = audioClipArray[24];
		startBoost = audioClipArray[25];
		
		
		// Looked up once by tag. If no object carries the Player tag this stays null and every
		// Update throws.
		character = GameObject.FindGameObjectWithTag("Player");

		// The first chunk goes at y = 0.
		position = 0f;  
		
		// Starting below 0 lets the very first frame spawn once the player is above -10.
		yBottom = -10f;
		yTop = 0f;
	}
	
	private void Update () {
		 
		// Only one chunk can spawn per frame, even if the player has passed several thresholds.
		// Trace: the chunk at 0 spawns while the player is above -10, the chunk at 10 once they
		// pass 0, and the chunk at 20 once they pass 10.
		if (character.transform.position.y > yBottom)
		{
			// The pool is chosen from the spawn height. At 0 and 10 the opener (index 0) is always
			// used. At 20 to 190 the early pool is used, and at 200 to 440 the middle pool. From
			// 450 upward it is a coin flip between the late and hard pools.
			if(position<20f){
				index=0;
			} else if(position >= 20f && position <200f && position > 0f){
				// The upper bound is exclusive, giving 1 to 18 (LevelDesign2 to LevelDesign19).
				index = UnityEngine.Random.Range(1,19);
			} else if(position == 200f){
				// Gives 51 to 69.
				index = UnityEngine.Random.Range(51,70);
			} else if(position >200f && position <450f){
				index = UnityEngine.Random.Range(51,70);			
			} else if(position > 450 || position == 450){
				// y is 1 or 2, an even split. Choice 1 takes 65 to 69. Otherwise the index is 101
				// to 108 from the Hard folder.
				int y = UnityEngine.Random.Range(1,3);
				if(y==1){
					index = UnityEngine.Random.Range(65,70);
				}
				else
					index = UnityEngine.Random.Range(101,109);
			}else{
				index=23;
			}
			
			// Assigned only inside the one branch whose index matches.
			GameObject prefab;

			// Each branch loads a prefab by path under a Resources folder, clones it and places it
			// at x = 0, z = 0, y = position. For indexes 0 to 22 the name number is index + 1, so
			// index 0 gives LevelDesign1.
			if (index==0) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign1") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0); 
			}
			if (index==1) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign2") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==2) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign3") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==3) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign4") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==4) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign5") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==5) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign6") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==6) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign7") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==7) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign8") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==8) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign9") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==9) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign10") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==10) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign11") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==11) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign12") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==12) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign13") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==13) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign14") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==14) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign15") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==15) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign16") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==16) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign17") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==17) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign18") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==18) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign19") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==19) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign20") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==20) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign21") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==21) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign22") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==22) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign23") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
		
			// From 51 upward the name number equals the index, so index 51 gives LevelDesign51.
			if (index==51) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign51") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==52) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign52") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==53) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign53") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==54) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign54") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==55) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign55") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==56) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign56") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==57) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign57") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==58) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign58") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==59) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign59") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==60) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign60") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==61) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign61") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==62) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign62") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==63) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign63") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==64) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign64") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==65) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign65") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==66) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign66") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==67) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign67") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==68) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign68") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==69) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign69") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==70) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign70") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==71) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign71") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==72) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign72") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==73) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign73") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==74) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign74") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==75) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/LevelDesign75") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			
			///////////   -Hard- levels ////////////
		
			if (index==101) {
				// Indexes 101 and up load from the Hard subfolder, with the name number equal to
				// the index.
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/Hard/LevelDesign101") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==102) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/Hard/LevelDesign102") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==103) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/Hard/LevelDesign103") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==104) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/Hard/LevelDesign104") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==105) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/Hard/LevelDesign105") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==106) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/Hard/LevelDesign106") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==107) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/Hard/LevelDesign107") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==108) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/Hard/LevelDesign108") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==109) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/Hard/LevelDesign109") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			if (index==110) {
				prefab = Instantiate(Resources.Load("Prefabs/LevelDesign/Hard/LevelDesign110") as GameObject) as GameObject;
				prefab.transform.position = new Vector3(0, position, 0);
			}
			
			
			// Moves the next spawn height up one 10-unit chunk. For example, after spawning at
			// 200, position becomes 210.
			position = position + 10;
			// Keeps the trigger one chunk below the next spawn, so the chunk at 210 appears once
			// the player passes 200.
			yBottom = position - 10;
			// Starts at 0 and grows in step with position, so after this line it equals position.
			yTop = yTop + 10;
			
			
			// Records the layout just used. It is not read again within this method.
			previousIndex=index;
		}
	}
}
