using UnityEngine;

/// <summary>
/// Flag tied to checkpoint 1. It sets the animator state once the stored checkpoint value is 1.
/// </summary>
public class myflag : MonoBehaviour {
	
	public Animator anim;
		
	
	public int counterc1;
	public int counterc2;
	public int checkpointvalue;
	
	// Use this for initialization
	void Start () {
		
		// An Animator must be on the same GameObject. Otherwise anim is null and Update will throw
		// when the checkpoint value matches.
		anim = GetComponent<Animator>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		checkpointvalue = PlayerPrefs.GetInt("checkpointvalue");
			
		// The check is for equality only. Once the stored value moves past 1, this block stops
		// running, but the animator keeps whatever fstate was already set.
		if (checkpointvalue == 1)
		{
			anim.SetInteger("fstate",1);
		}
		
		
	}
	

}
