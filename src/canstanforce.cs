using UnityEngine;

/// <summary>
/// This behaviour is empty. Attaching it adds no force or other effect.
/// </summary>
public class canstanforce : MonoBehaviour {
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
