//This script will be used to switch material when we have different models in game.
using UnityEngine;

public class ModelSelectionScript : MonoBehaviour {
    private Renderer PlayerRenderer;
    public Material[] ModelsMaterials;

	// Use this for initialization
	void Start () {
        PlayerRenderer = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {
	
        // A, S and D select indices 0, 1 and 2, so ModelsMaterials needs at least three entries or
        // these throw.
        if (Input.GetKeyDown(KeyCode.A))
            {    Debug.Log("Yellow");
            PlayerRenderer.sharedMaterial = ModelsMaterials[0];
                }
        if (Input.GetKeyDown(KeyCode.S))
                 { Debug.Log("Red");
        PlayerRenderer.sharedMaterial = ModelsMaterials[1];

        }
        if (Input.GetKeyDown(KeyCode.D))
                 { Debug.Log("Blue");
        PlayerRenderer.sharedMaterial = ModelsMaterials[2];

        }

    }
}
