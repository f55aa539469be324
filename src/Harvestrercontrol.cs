/*
 * Lets other code enable or disable the machine's collider, which starts off, and set the
 * Animator's "Stop" parameter from a flag.
 */
using UnityEngine;

public class Harvestrercontrol : MonoBehaviour {

	public Collider Machinecollider;
	Animator anim;
	void Start () {
		Machinecollider.enabled = false;
		anim = GetComponent<Animator> ();
	}

	public void Harvestingon(bool Onoff)
	{
		anim.SetBool ("Stop", Onoff);
	}
public void MachineCollideron()
	{
		Machinecollider.enabled = true;
		}
	public void MachineCollideroff()
	{
		Machinecollider.enabled = false;
	}


}
