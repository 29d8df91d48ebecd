/*
 * Shows a timed countdown: the four objects start hidden, then Ready, For and Fun appear in turn,
 * Go replaces them, and Go is destroyed after GoDisplayTime.
 */
using UnityEngine;

public class GetSetGo : MonoBehaviour {

	public GameObject Ready;
	public GameObject For;
	public GameObject Fun;
	public GameObject Go;
	public float readyForFunDuration;
	public float interval;
	public float GoDisplayTime;

	// Use this for initialization
	void Start () {
		Ready.SetActive(false);
		For.SetActive(false);
		Fun.SetActive(false);
		Go.SetActive(false);

		Invoke("ShowReady", readyForFunDuration);

	}

	void ShowReady() {
		Ready.SetActive(true);
		Invoke("ShowFor", readyForFunDuration);

	}
	void ShowFor() {
		For.SetActive(true);
		Invoke("ShowFun", readyForFunDuration);
		
	}
	void ShowFun() {
		Fun.SetActive(true);
		// Go waits interval, not readyForFunDuration; with 1 and 0.5, Ready shows at 1, Fun at 3
		// and Go at 3.5 seconds.
		Invoke("ShowGo", interval);
		
	}
	void ShowGo() {
		Destroy(Ready);
		Destroy(For);
		Destroy(Fun);

		Go.SetActive(true);
		Invoke("RemoveGo", GoDisplayTime);
	}

	void RemoveGo() {
		Destroy(Go);
	}






}
