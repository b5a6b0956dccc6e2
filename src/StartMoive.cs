/*
 * Empty behaviour: Start does nothing.
 */
using UnityEngine;

public class StartMoive : MonoBehaviour {

	void Start () {
	
	}

}
