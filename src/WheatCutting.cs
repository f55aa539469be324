using UnityEngine;

public class WheatCutting : MonoBehaviour
{
    CapsuleCollider cctake;
    Vector2 wheatsize;
    // Start is called before the first frame update
    void Start()
    {
        cctake = GetComponent<CapsuleCollider>();
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Harvester")
        {
            // Nothing here re-enables the capsule, so a cut crop stays passable.
            cctake.enabled = false;
        }
    }
}
