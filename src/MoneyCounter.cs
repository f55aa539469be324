using UnityEngine;
using UnityEngine.UI;

public class MoneyCounter : MonoBehaviour {

    public Text MoneyText;

    // Use this for initialization
    void Start () {
    }

    // Update is called once per frame
    void Update ()
    {

        // Re-reads the saved total every frame; a missing Cash key shows 0.
        MoneyText.text = PlayerPrefs.GetInt("Cash").ToString("0");

    }

}
