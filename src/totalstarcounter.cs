/*
 * Computes a star total from per-level scores saved in PlayerPrefs, shows it in a UI Text and
 * hides four world lock objects once their conditions are met. Start runs once per scene load: it
 * shows all four locks, resets the "sc" key to zero, loads fifty level scores and adds one, two or
 * three stars per level according to its score band, writing the running total back to "sc" after
 * each addition. Update runs every frame: it reads "sc" and "unlimited" back from PlayerPrefs,
 * writes the total to the Text and deactivates each lock whose star total and gate-level score
 * both pass. Update only ever deactivates locks, so a hidden lock stays hidden until the next
 * Start shows it again.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Relies on Unity calling Start before the first Update, so "sc" already holds this load's freshly
/// summed total when Update first displays it.
/// </summary>
public class totalstarcounter : MonoBehaviour {
	
	/// <summary>
	/// Copy of the "unlimited" key, refreshed every frame; only the value 1 has an effect, and it
	/// hides every lock regardless of stars.
	/// </summary>
	private int unlimited;
	/// <summary>
	/// Receives the star total as plain decimal text every frame; it must be assigned in the
	/// Inspector, or every Update throws when it sets the text.
	/// </summary>
	public Text starcounter;
	/// <summary>
	/// Running star sum built up in Start from its default of 0; Update overwrites it each frame
	/// with the value of the "sc" key.
	/// </summary>
	private int mystarcounter;
	
	/// <summary>
	/// One lock per later world. Start shows them all, and Update removes each one whose rule is met.
	/// </summary>
	public GameObject w2;
	/// <summary>
	/// Hidden in Update once the total reaches 54 and level 24 scored at least 5.
	/// </summary>
	public GameObject w3;
	/// <summary>
	/// Hidden in Update once the total reaches 83 and level 36 scored at least 5.
	/// </summary>
	public GameObject w4;
	/// <summary>
	/// Hidden in Update once the total reaches 110 and level 48 scored at least 5. Start calls
	/// SetActive on all four locks first, so each must be assigned in the Inspector, or Start
	/// throws before any score is read and the total is never computed.
	/// </summary>
	public GameObject w5;
	
	/// <summary>
	/// Each score is read once in Start from the key of the same name; a key that was never saved
	/// reads as 0, which earns no stars.
	/// </summary>
	private int level1score;
	private int level2score;
	private int level3score;
	private int level4score;
	private int level5score;
	private int level6score;
	private int level7score;
	private int level8score;
	private int level9score;
	private int level10score;
	private int level11score;
	/// <summary>
	/// Read in Start but never added to the star sum; Update only compares it with 5 to gate w2.
	/// </summary>
	private int level12score;
	private int level13score;
	private int level14score;
	private int level15score;
	private int level16score;
	private int level17score;
	private int level18score;
	private int level19score;
	private int level20score;
	private int level21score;
	private int level22score;
	private int level23score;
	/// <summary>
	/// Like level 12, excluded from the sum and used only as the gate for w3.
	/// </summary>
	private int level24score;
	private int level25score;
	private int level26score;
	private int level27score;
	private int level28score;
	private int level29score;
	private int level30score;
	private int level31score;
	private int level32score;
	private int level33score;
	private int level34score;
	private int level35score;
	/// <summary>
	/// Excluded from the sum and used only as the gate for w4.
	/// </summary>
	private int level36score;
	private int level37score;
	private int level38score;
	private int level39score;
	private int level40score;
	private int level41score;
	private int level42score;
	private int level43score;
	private int level44score;
	private int level45score;
	private int level46score;
	private int level47score;
	/// <summary>
	/// Excluded from the sum and used only as the gate for w5.
	/// </summary>
	private int level48score;
	private int level49score;
	private int level50score;

	
	// Use this for initialization
	void Start () {
		
		// All four world locks are shown before any score is read, so each scene load starts
		// locked before Update applies the rules.
		w2.SetActive (true);
		w3.SetActive (true);
		w4.SetActive (true);
		w5.SetActive (true);
		
		
		// Clears the stored total before summing, so stars are recounted from scratch on each load
		// instead of being added onto the previous total. If no level earns a star, the key stays
		// 0, because the writes below happen only inside matching branches.
		PlayerPrefs.SetInt("sc",0);
		// All fifty keys are read before any banding, so the order of the blocks below does not
		// depend on when a score was loaded.
		level1score = PlayerPrefs.GetInt("level1score");
		level2score = PlayerPrefs.GetInt("level2score");
		level3score = PlayerPrefs.GetInt("level3score");
		level4score = PlayerPrefs.GetInt("level4score");
		level5score = PlayerPrefs.GetInt("level5score");
		level6score = PlayerPrefs.GetInt("level6score");
		level7score = PlayerPrefs.GetInt("level7score");
		level8score = PlayerPrefs.GetInt("level8score");
		level9score = PlayerPrefs.GetInt("level9score");
		level10score = PlayerPrefs.GetInt("level10score");
		level11score = PlayerPrefs.GetInt("level11score");
		level12score = PlayerPrefs.GetInt("level12score");
		level13score = PlayerPrefs.GetInt("level13score");
		level14score = PlayerPrefs.GetInt("level14score");
		level15score = PlayerPrefs.GetInt("level15score");
		level16score = PlayerPrefs.GetInt("level16score");
		level17score = PlayerPrefs.GetInt("level17score");
		level18score = PlayerPrefs.GetInt("level18score");
		level19score = PlayerPrefs.GetInt("level19score");
		level20score = PlayerPrefs.GetInt("level20score");
		level21score = PlayerPrefs.GetInt("level21score");
		level22score = PlayerPrefs.GetInt("level22score");
		level23score = PlayerPrefs.GetInt("level23score");
		level24score = PlayerPrefs.GetInt("level24score");
		level25score = PlayerPrefs.GetInt("level25score");
		level26score = PlayerPrefs.GetInt("level26score");
		level27score = PlayerPrefs.GetInt("level27score");
		level28score = PlayerPrefs.GetInt("level28score");
		level29score = PlayerPrefs.GetInt("level29score");
		level30score = PlayerPrefs.GetInt("level30score");
		level31score = PlayerPrefs.GetInt("level31score");
		level32score = PlayerPrefs.GetInt("level32score");
		level33score = PlayerPrefs.GetInt("level33score");
		level34score = PlayerPrefs.GetInt("level34score");
		level35score = PlayerPrefs.GetInt("level35score");
		level36score = PlayerPrefs.GetInt("level36score");
		level37score = PlayerPrefs.GetInt("level37score");
		level38score = PlayerPrefs.GetInt("level38score");
		level39score = PlayerPrefs.GetInt("level39score");
		level40score = PlayerPrefs.GetInt("level40score");
		level41score = PlayerPrefs.GetInt("level41score");
		level42score = PlayerPrefs.GetInt("level42score");
		level43score = PlayerPrefs.GetInt("level43score");
		level44score = PlayerPrefs.GetInt("level44score");
		level45score = PlayerPrefs.GetInt("level45score");
		level46score = PlayerPrefs.GetInt("level46score");
		level47score = PlayerPrefs.GetInt("level47score");
		level48score = PlayerPrefs.GetInt("level48score");
		level49score = PlayerPrefs.GetInt("level49score");
		level50score = PlayerPrefs.GetInt("level50score");


		
		// Bands per level: 5 to 9 gives 1 star, 10 to 14 gives 2, and 15 or more gives 3; anything
		// below 5, including 0 and negatives, gives none. For integers "<= 9" and "< 10" mean the
		// same thing, so the three ranges never overlap and a level adds at most one amount. For
		// example, a score of 12 fails the first test, passes the second and adds 2, then fails
		// the third.
		if (level1score >= 5 && level1score <=9)
		{
			mystarcounter = mystarcounter + 1;
			// The total is written after every addition, so at the end of Start "sc" matches
			// mystarcounter even though only the final write matters.
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level1score >= 10 && level1score <15)
		{
			mystarcounter = mystarcounter + 2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		// No upper bound, so a score of 40 earns the same 3 stars as 15.
		if (level1score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		// Same bands for level 2; with level 1 at 12 and level 2 at 7, the total at this point
		// becomes 2 + 1 = 3.
		if (level2score >= 5 && level2score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level2score >= 10 && level2score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level2score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level3score >= 5 && level3score <=9)
		{
			mystarcounter = mystarcounter + 1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level3score >= 10 && level3score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level3score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level4score >= 5 && level4score <=9)
		{
			mystarcounter = mystarcounter + 1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level4score >= 10 && level4score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level4score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level5score >= 5 && level5score <=9)
		{
			mystarcounter = mystarcounter + 1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level5score >= 10 && level5score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level5score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level6score >= 5 && level6score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level6score >= 10 && level6score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level6score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level7score >= 5 && level7score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level7score >= 10 && level7score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level7score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level8score >= 5 && level8score <=9)
		{
			mystarcounter = mystarcounter + 1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level8score >= 10 && level8score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level8score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level9score >= 5 && level9score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level9score >= 10 && level9score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level9score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level10score >= 5 && level10score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level10score >= 10 && level10score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level10score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level11score >= 5 && level11score <=9)
		{
			mystarcounter = mystarcounter + 1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level11score >= 10 && level11score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level11score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		// There is no block for level 12: the sum jumps from level 11 to level 13, so level 12's
		// score never adds stars.
		if (level13score >= 5 && level13score <=9)
		{
			mystarcounter = mystarcounter + 1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level13score >= 10 && level13score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level13score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level14score >= 5 && level14score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level14score >= 10 && level14score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level14score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level15score >= 5 && level15score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level15score >= 10 && level15score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level15score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}

		if (level16score >= 5 && level16score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level16score >= 10 && level16score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level16score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level17score >= 5 && level17score <=9)
		{
			mystarcounter = mystarcounter + 1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level17score >= 10 && level17score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level17score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level18score >= 5 && level18score <=9)
		{
			mystarcounter = mystarcounter + 1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level18score >= 10 && level18score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level18score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level19score >= 5 && level19score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level19score >= 10 && level19score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level19score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level20score >= 5 && level20score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level20score >= 10 && level20score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level20score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level21score >= 5 && level21score <=9)
		{
			mystarcounter = mystarcounter + 1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level21score >= 10 && level21score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level21score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level22score >= 5 && level22score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level22score >= 10 && level22score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level22score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level23score >= 5 && level23score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level23score >= 10 && level23score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level23score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		// Level 24 is skipped the same way, with the sum going from level 23 to level 25.
		if (level25score >= 5 && level25score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level25score >= 10 && level25score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level25score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level26score >= 5 && level26score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level26score >= 10 && level26score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level26score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level27score >= 5 && level27score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level27score >= 10 && level27score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level27score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level28score >= 5 && level28score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level28score >= 10 && level28score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level28score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level29score >= 5 && level29score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level29score >= 10 && level29score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level29score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level30score >= 5 && level30score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level30score >= 10 && level30score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level30score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
	
		if (level31score >= 5 && level31score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level31score >= 10 && level31score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level31score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level32score >= 5 && level32score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level32score >= 10 && level32score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level32score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level33score >= 5 && level33score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level33score >= 10 && level33score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level33score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level34score >= 5 && level34score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level34score >= 10 && level34score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level34score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level35score >= 5 && level35score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level35score >= 10 && level35score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level35score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		// Level 36 is skipped, with the sum going from level 35 to level 37.
		if (level37score >= 5 && level37score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level37score >= 10 && level37score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level37score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level38score >= 5 && level38score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level38score >= 10 && level38score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level38score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level39score >= 5 && level39score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level39score >= 10 && level39score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level39score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level40score >= 5 && level40score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level40score >= 10 && level40score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level40score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level41score >= 5 && level41score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level41score >= 10 && level41score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level41score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level42score >= 5 && level42score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level42score >= 10 && level42score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level42score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level43score >= 5 && level43score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level43score >= 10 && level43score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level43score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level44score >= 5 && level44score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level44score >= 10 && level44score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level44score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level45score >= 5 && level45score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level45score >= 10 && level45score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level45score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level46score >= 5 && level46score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level46score >= 10 && level46score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level46score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		if (level47score >= 5 && level47score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level47score >= 10 && level47score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level47score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		// Level 48 is skipped, with the sum going from level 47 to level 49.
		if (level49score >= 5 && level49score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level49score >= 10 && level49score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level49score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
		// Last block. The sum covers 46 levels (50 minus the four gate levels), so the final total
		// ranges from 0 to 46 × 3 = 138.
		if (level50score >= 5 && level50score <=9)
		{
			mystarcounter = mystarcounter +1;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level50score >= 10 && level50score <15)
		{
			mystarcounter = mystarcounter +2;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		if (level50score >= 15)
		{
			mystarcounter = mystarcounter +3;
			PlayerPrefs.SetInt("sc",mystarcounter);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Read every frame, so a change to "unlimited" made while the scene runs takes effect on
		// the next frame.
		unlimited = PlayerPrefs.GetInt("unlimited");

		
		
		// Reloads the total from the key rather than using the field. After Start the two are
		// equal, so the shown value is this load's sum unless "sc" is changed elsewhere.
		mystarcounter = PlayerPrefs.GetInt("sc");
		// Concatenating with an empty string turns the int into its decimal text; for example, 42
		// becomes "42".
		starcounter.text = mystarcounter + "";
		
		// Each lock needs both a star total and a score of at least 5 on one of the levels left
		// out of the sum. With 30 stars but level 12 at 4, w2 stays shown; once level 12 reaches
		// 5, it is hidden. Levels 1 to 11 alone can reach 33 stars, which is above this threshold
		// of 27.
		if (mystarcounter >= 27 && level12score >= 5)
		{
			w2.SetActive (false);
		}
		
		// The four checks are independent, so w3 can be hidden while w2 is still shown; for
		// example, with 60 stars, level 12 at 0 and level 24 at 5, only w3 clears.
		if (mystarcounter >= 54 && level24score >= 5)
		{
			w3.SetActive (false);
		}
		
		// Counting every level below 36 except 12 and 24 gives 33 levels and at most 99 stars, so
		// this threshold of 83 can be met from those levels alone.
		if (mystarcounter >= 83 && level36score >= 5)
		{
			w4.SetActive (false);
		}
		
		// Counting every level below 48 except the three earlier gate levels gives 44 levels and
		// at most 132 stars, which is above this threshold of 110.
		if (mystarcounter >= 110 && level48score >= 5)
		{
			w5.SetActive (false);
		}
		
		// Runs after the per-lock checks and only sets false, so with "unlimited" at 1 every lock
		// is hidden whatever the totals. Changing the key back to another value does not show them
		// again until the next Start.
		if (unlimited == 1)
		{
			w2.SetActive (false);
			w3.SetActive (false);
			w4.SetActive (false);
			w5.SetActive (false);
		}
		
	
	}
}
