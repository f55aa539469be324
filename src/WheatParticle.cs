using UnityEngine;

/// <summary>
/// Holds no state and runs no logic, so attaching it leaves crops unchanged.
/// </summary>
public class WheatParticle : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
}
