using UnityEngine;

public class bluedestroy : MonoBehaviour {

    public GameObject block;
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Any trigger tagged "blue" removes the assigned block, which can be another object.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col1)
    {
        if (col1.gameObject.tag == "blue")
        {
            Destroy(block);
        }
    }
}
