using UnityEngine;

public class bosslevelsound : MonoBehaviour {
    public GameObject mysoundobject;
    private int musicmute;
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // "mmute" 1 hides the music object and 0 shows it. Any other value leaves it unchanged.
        musicmute = PlayerPrefs.GetInt("mmute");
        if (musicmute == 1)
        {
            mysoundobject.SetActive(false);
        }
        if (musicmute == 0)
        {
            mysoundobject.SetActive(true);
        }

    }
}
