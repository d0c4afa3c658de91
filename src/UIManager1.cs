/*
 * Handles in-level pause and sound. Each frame it reads lives, music mute, sound mute and stars
 * from PlayerPrefs, returns to fristpage when lives are 0 or below, and maps "mute" to
 * AudioListener.pause and the son/soff icons, "mmute" to the four "created" keys, and tmute to
 * listener volume. Button handlers set "ispause", create a "playit" prefab from Resources, and
 * schedule its removal, a time freeze or a scene load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIManager1 : MonoBehaviour
{
    bool firsttime, secondtime;
	int star; 
	public int tmute;
	int musicmute;
	GameObject son, soff, playit;
	Coroutine pausewait;
	public EaseTools.EaseUI pausemenu;
	public string fristpage;
	GameObject pausebutton, bannerads, mediumbanner;
	public string samelevel;
	int totallives;
	public int mutesound;
 
	void Start()
    {
        PlayerPrefs.SetInt("ispause", 0);
        firsttime = secondtime = true; 
		// Each tag must match an active object here, or indexing [0] throws.
		pausebutton = GameObject.FindGameObjectsWithTag("onpause")[0];
		son = GameObject.FindGameObjectsWithTag ("son")[0];
		soff = GameObject.FindGameObjectsWithTag ("soff")[0];
		AudioListener.volume = 1;

    }
    void Update()
    {
		totallives = PlayerPrefs.GetInt ("totallives");
		musicmute = PlayerPrefs.GetInt ("mmute");
		mutesound = PlayerPrefs.GetInt ("mute");
		star = PlayerPrefs.GetInt ("star");
        // GetInt returns 0 for an unset key, so a level where "totallives" was never written sends
        // the player straight back to fristpage.
        if (totallives<=0)
        {
            tomainmune();
        }
		if (mutesound == 1) {
			AudioListener.pause = true;
			soff.SetActive (false);
			son.SetActive (true);
		}
		if (mutesound == 0) {
			AudioListener.pause = false;
			son.SetActive (false);
			soff.SetActive (true);
		}
	


        if(musicmute == 1)
        {
			PlayerPrefs.SetInt ("created", 1);
			PlayerPrefs.SetInt ("created1", 1);
			PlayerPrefs.SetInt ("created2", 1);
			PlayerPrefs.SetInt ("created3", 1);
         
        }				
        if(musicmute == 0)
        {
			PlayerPrefs.SetInt ("created", 0);
			PlayerPrefs.SetInt ("created1", 0);
			PlayerPrefs.SetInt ("created2", 0);
			PlayerPrefs.SetInt ("created3", 0);
        }
        // tmute is 1 between pauseit and resumit, which silences the listener while paused.
        if(tmute== 1)
        {
            AudioListener.volume = 0;
        }
        if(tmute== 0)
        {
            AudioListener.volume = 1;
        }


    }

    //----------------------- For Pause---------------------
    public void pauseit()
    {
        PlayerPrefs.SetInt("ispause", 1);
        // Each playit instance is destroyed later by PauseLater (unless resumit stops it first)
        // or RemoveClickLater.
        playit = Instantiate(Resources.Load("playit")) as GameObject ;
        pausemenu.MoveIn();
		tmute = 1;
        pausewait = StartCoroutine (PauseLater());
    }
    public void resumit()
    {
        PlayerPrefs.SetInt("ispause", 0);
        // If this runs within 0.5 s of pauseit, the freeze never happens, the pause button is
        // never hidden, and that pause's playit is never destroyed.
        StopCoroutine(pausewait);
        playit = Instantiate(Resources.Load("playit")) as GameObject;
        tmute = 0;
        StartCoroutine(RemoveClickLater());
        pausemenu.MoveOut();
        Time.timeScale = 1;
        pausebutton.SetActive(true);

    }
    //-------------------------------------------------------

    public void soundmute()
    {
		PlayerPrefs.SetInt ("mute", 1);
		playit = Instantiate(Resources.Load("playit")) as GameObject ;
		soff.SetActive(false);
		son.SetActive(true);
		
    StartCoroutine (RemoveClickLater ());
    }
    public void soundunmute()
    {
		PlayerPrefs.SetInt ("mute", 0);
		playit = Instantiate(Resources.Load("playit")) as GameObject ;
		son.SetActive(false);
		soff.SetActive(true);
       StartCoroutine (RemoveClickLater ());
    }

    /// <summary>
    /// playit is copied to a local before waiting, because later clicks overwrite the field; the
    /// copy ensures this coroutine destroys its own instance.
    /// </summary>
    public IEnumerator PauseLater()
    {  
        GameObject click = playit;
       yield return new WaitForSeconds(0.5f);
        Destroy(click);
		pausebutton.SetActive (false);
        // This runs after the scaled wait while timeScale is still 1, so the game freezes 0.5 s
        // after the pause click.
        Time.timeScale = 0;
    }
    public void tomainmune()
    {
        PlayerPrefs.SetInt("ispause", 0);
		AudioListener.pause = false;
		playit = Instantiate(Resources.Load("playit")) as GameObject ;
        StartCoroutine (RemoveClickLater ());
        Time.timeScale = 1;
        // Loading the scene destroys this object, which also stops the RemoveClickLater coroutine.
        Application.LoadLevel(fristpage);
    }
    /// <summary>
    /// Resets the star, "counterc1", "counterc2" and checkpoint keys, then reloads samelevel after
    /// 0.5 s. timeScale is set to 1 here so that ReloadLevelLater's scaled wait can finish even if
    /// the game was paused.
    /// </summary>
    public void restart()
    {
        PlayerPrefs.SetInt("ispause", 0);
		AudioListener.pause = false;
		playit = Instantiate(Resources.Load("playit")) as GameObject;
        StartCoroutine (ReloadLevelLater ());
		PlayerPrefs.SetInt ("star", 0);
		PlayerPrefs.SetInt ("counterc1", 0);
		PlayerPrefs.SetInt ("counterc2", 0);
		PlayerPrefs.SetInt ("checkpointvalue", 0);
		Time.timeScale = 1;
        
    }


    /// <summary>
    /// Uses a realtime wait, so the click object is still removed after 1 s while timeScale is 0.
    /// </summary>
    public IEnumerator RemoveClickLater()
    {
        GameObject click = playit;
        yield return new WaitForSecondsRealtime(1f);
        Destroy(click);

    }
    /// <summary>
    /// Destroys whatever playit holds once the wait ends, which is the most recent instance, not a
    /// copy taken when the coroutine started.
    /// </summary>
    public IEnumerator ReloadLevelLater()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(playit);
        Application.LoadLevel(samelevel);
      
    }

}
