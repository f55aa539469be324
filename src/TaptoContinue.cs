using UnityEngine;

public class TaptoContinue : MonoBehaviour {
		public static AsyncOperation async1;
		public Menu1 LoadingScreen;
	// Use this for initialization
	void Start () {

	}
	public void LoadMenu(){
		// Starts loading build index 1 in the background, then shows the loading screen.
		async1 = Application.LoadLevelAsync (1);
		LoadingScreen.gameObject.SetActive (true);
		}
	// Update is called once per frame
	void Update () {
	
	}
}
