using UnityEngine;

/// <summary>
/// Flag tied to checkpoint 2. It sets the same animator parameter when the stored checkpoint value
/// is 2.
/// </summary>
public class myflag1 : MonoBehaviour {
	
	private Animator anim;
		
	
	private int counterc1;
	private int counterc2;
	
	private int checkpointvalue;
	
	// Use this for initialization
	void Start () {
		
		// This needs an Animator on the same GameObject. Otherwise anim stays null and Update
		// throws when the value is 2.
		anim = GetComponent<Animator>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		checkpointvalue = PlayerPrefs.GetInt("checkpointvalue");
			
		// The check matches only a value of exactly 2. Lower or higher checkpoint values leave
		// this flag's animator untouched.
		if (checkpointvalue == 2)
		{
			anim.SetInteger("fstate",1);
		}
		
	}
	
}
