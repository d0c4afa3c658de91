/*
 * Keeps a saved tally in PlayerPrefs under "bombcounter1" that goes up by one when this object
 * enters a trigger tagged "bcounter".
 */
using UnityEngine;

public class bombcounter : MonoBehaviour {
    public bool firstime;
    public int bombcounter1;
	// Use this for initialization
	void Start () {
        firstime = true;
	}
	
	// Update is called once per frame
	void Update () {
        // The tally is reloaded each frame, so the next increment starts from the saved value.
        bombcounter1 = PlayerPrefs.GetInt("bombcounter1");
	}
    void OnTriggerEnter2D(Collider2D col1)
    {
        if (col1.gameObject.tag == "bcounter")
        {
            if (firstime = true)
            {
                bombcounter1 = bombcounter1 + 1;
                PlayerPrefs.SetInt("bombcounter1", bombcounter1);
            }
        }
    }
}
