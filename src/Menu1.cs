using UnityEngine;

// The loading screen that TaptoContinue shows while the menu level loads.
public class Menu1 : MonoBehaviour {
}
