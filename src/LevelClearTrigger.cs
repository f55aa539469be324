/*
 * Marks the level cleared two seconds after a collider tagged Player enters this trigger.
 */
using UnityEngine;

public class LevelClearTrigger : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
            if (other.tag == "Player")
                {
                   // Invoke finds the method by its string name, so renaming TriggerLevelCleared
                   // stops this call.
                   Invoke("TriggerLevelCleared", 2);
                }
    }

    void TriggerLevelCleared()
       {
        GameManager.LevelCleared = true;
                }
	}
