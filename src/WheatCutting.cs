using UnityEngine;

public class WheatCutting : MonoBehaviour
{
    CapsuleCollider capsuleCollider;
    Vector2 wheatsize;
    // Start is called before the first frame update
    void Start()
    {
        capsuleCollider = GetComponent<CapsuleCollider>();
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Harvester")
        {
            // Nothing here re-enables the capsule, so a cut crop stays passable.
            capsuleCollider.enabled = false;
        }
    }
}
