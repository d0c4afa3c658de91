using UnityEngine;

public class addlive : MonoBehaviour {
    public bool cangetlives;
    public int totallives;
    public int gettotallives;
    // Use this for initialization
    void Start () {
        gettotallives = PlayerPrefs.GetInt("totallives");
    }
	
	// Update is called once per frame
	void Update () {
        // GetInt returns 0 for a missing key, so a fresh save gets five lives. gettotallives is
        // read only in Start.
        if (gettotallives == 0)
        {
            PlayerPrefs.SetInt("totallives", 5);
        }
    }
    void FixedUpdate()
    {
    }
}
