/*
 * Buy1 to Buy3 add fixed amounts to the "Cash" integer saved in PlayerPrefs.
 */
using UnityEngine;

public class Store : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	
	}

	public void Buy1(){
		// An unset "Cash" reads as 0, so a first Buy1 saves 3000.
		PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 3000);
	}
	public void Buy2(){

		PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 7000);
	}
	public void Buy3(){

		PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + 16000);
	}
	public void Buy4(){
		
	}
	public void Buy5(){
		
	}
	public void Buy6(){		
	}
}
