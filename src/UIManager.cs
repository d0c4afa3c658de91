/*
 * Drives a five-page panel whose current page, counter1, runs from 1 to 5. When this object's
 * trigger meets an object tagged lm1 to lm5, counter1 is set and saved under "counter1", and Start
 * restores that page by easing earlier panels out and the matching one in. forward and backword
 * ease the neighbouring panel in, and EndPageFlash shows o1 and o2 for a moment. Update polls
 * "mmute" for the music object and shows or hides f1 and f2 by page. The file also handles pause,
 * resume and scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIManager : MonoBehaviour
{
	public GameObject mysoundobject;
	private int musicmute;
	public AudioClip playbutton2;
	public AudioSource audioSource;
	public GameObject f1;
	public GameObject f2;
	public int world;
	public int counter;
	public int counter1;
	public EaseTools.EaseUI lm11;
	public EaseTools.EaseUI lm22;
	public EaseTools.EaseUI lm33;
	public EaseTools.EaseUI lm44;
	public EaseTools.EaseUI lm55;
	public string fristpage;
	public GameObject pausebutton;
	Coroutine pausewait;
	public GameObject backwordbutton;
	public GameObject lm1;
	public GameObject lm2;
	public bool lm22b;
	public bool lm11b;
	public string samelevel;
	public GameObject o1;
	public GameObject o2;
	public string level1;


	/// <summary>
	/// The "ins" keys are reset to 0 and the "created" keys to 1 on every start. When "counter1"
	/// was never saved, it reads as 0 and no panel moves.
	/// </summary>
	void Start()
	{
		AudioListener.volume = 1;
		PlayerPrefs.SetInt("ins", 0);
		PlayerPrefs.SetInt("ins1", 0);
		PlayerPrefs.SetInt("ins2", 0);
		PlayerPrefs.SetInt("ins3", 0);
		PlayerPrefs.SetInt("created", 1);
		PlayerPrefs.SetInt("created1", 1);
		PlayerPrefs.SetInt("created2", 1);
		PlayerPrefs.SetInt("created3", 1);
		counter1 = PlayerPrefs.GetInt("counter1");
		if (counter1 == 1)
		{
			lm11.MoveIn();
		}
		if (counter1 == 2)
		{
			lm11.MoveOut();
			lm22.MoveIn();
		}
		if (counter1 == 3)
		{
			lm11.MoveOut();
			lm22.MoveOut();
			lm33.MoveIn();
		}
		if (counter1 == 4)
		{
			lm11.MoveOut();
			lm22.MoveOut();
			lm33.MoveOut();
			lm44.MoveIn();
		}
		if (counter1 == 5)
		{
			lm11.MoveOut();
			lm22.MoveOut();
			lm33.MoveOut();
			lm44.MoveOut();
			lm55.MoveIn();
		}

		// FindGameObjectsWithTag finds only active objects, and indexing [0] throws if none match,
		// so o1 and o2 must be active here; they are hidden right after.
		o1 = GameObject.FindGameObjectsWithTag("o11")[0];
		o2 = GameObject.FindGameObjectsWithTag("o22")[0];
		o1.SetActive(false);
		o2.SetActive(false);
	}

	// Update is called once per frame
	void Update()
	{
		// Because this is read every frame, a mute set by another script applies on the next
		// frame. Values other than 0 or 1 leave the music object as it is.
		musicmute = PlayerPrefs.GetInt("mmute");
		if (musicmute == 1)
		{
			mysoundobject.SetActive(false);
		}
		if (musicmute == 0)
		{
			mysoundobject.SetActive(true);
		}

		// f1 is hidden only on page 1 and f2 only on page 5. When counter1 is 0, neither one is
		// changed.
		if (counter1 == 1)
		{
			f1.SetActive(false);
		}

		if (counter1 == 2 || counter1 == 3 || counter1 == 4 || counter1 == 5)
		{
			f1.SetActive(true);
		}

		if (counter1 == 5)
		{
			f2.SetActive(false);
		}
		if (counter1 == 1 || counter1 == 2 || counter1 == 3 || counter1 == 4)
		{
			f2.SetActive(true);
		}

	}


	/// <summary>
	/// Reads counter1 but does not change it; the page number only updates when OnTriggerEnter2D
	/// fires. On page 5, or with counter1 at 0, nothing happens.
	/// </summary>
	public void forward()
	{
		if (counter1 == 1)
		{
			lm11.MoveOut();
			lm22.MoveIn();
			lm22.ScaleIn();
			o1.SetActive(true);
			o2.SetActive(true);

			// o1 and o2 stay visible for 0.5 s, then EndPageFlash plays the click and hides
			// them.
			StartCoroutine(EndPageFlash());

		}
		if (counter1 == 2)
		{
			lm22.MoveOut();
			lm33.MoveIn();
			lm33.ScaleIn();
			o1.SetActive(true);
			o2.SetActive(true);
			StartCoroutine(EndPageFlash());

		}
		if (counter1 == 3)
		{
			lm33.MoveOut();
			lm44.MoveIn();
			lm44.ScaleIn();
			o1.SetActive(true);
			o2.SetActive(true);
			StartCoroutine(EndPageFlash());

		}
		if (counter1 == 4)
		{
			lm44.MoveOut();
			lm55.MoveIn();
			lm55.ScaleIn();
			o1.SetActive(true);
			o2.SetActive(true);
			StartCoroutine(EndPageFlash());

		}


	}
	/// <summary>
	/// Mirrors forward in reverse; on page 1, or with counter1 at 0, nothing happens.
	/// </summary>
	public void backword()
	{
		if (counter1 == 2)
		{
			lm22.MoveOut();
			lm11.MoveIn();
			lm11.ScaleIn();

			o1.SetActive(true);
			o2.SetActive(true);
			StartCoroutine(EndPageFlash());

		}
		if (counter1 == 3)
		{
			lm33.MoveOut();
			lm22.MoveIn();
			lm22.ScaleIn();
			o1.SetActive(true);
			o2.SetActive(true);
			StartCoroutine(EndPageFlash());

		}
		if (counter1 == 4)
		{
			lm44.MoveOut();
			lm33.MoveIn();
			lm33.ScaleIn();
			o1.SetActive(true);
			o2.SetActive(true);
			StartCoroutine(EndPageFlash());

		}
		if (counter1 == 5)
		{
			lm55.MoveOut();
			lm44.MoveIn();
			lm44.ScaleIn();
			o1.SetActive(true);
			o2.SetActive(true);

			StartCoroutine(EndPageFlash());

		}
	}
	/// <summary>
	/// This is the only place counter1 changes. It is saved at once, so the next Start reopens the
	/// same page.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "lm1")
		{
			counter1 = 1;
			PlayerPrefs.SetInt("counter1", counter1);
		}
		if (col.gameObject.tag == "lm2")
		{
			counter1 = 2;
			PlayerPrefs.SetInt("counter1", counter1);
		}
		if (col.gameObject.tag == "lm3")
		{
			counter1 = 3;
			PlayerPrefs.SetInt("counter1", counter1);
		}
		if (col.gameObject.tag == "lm4")
		{
			counter1 = 4;
			PlayerPrefs.SetInt("counter1", counter1);
		}
		if (col.gameObject.tag == "lm5")
		{
			counter1 = 5;
			PlayerPrefs.SetInt("counter1", counter1);
		}
	}
	/// <summary>
	/// The freeze is delayed 0.5 s through PauseLater, and pausewait keeps that coroutine so
	/// resumit can cancel a freeze that is still pending.
	/// </summary>
	public void pauseit()
	{
		lm11.MoveIn();
		pausewait = StartCoroutine(PauseLater());
		pausebutton.SetActive(false);
	}
	public void resumit()
	{
		lm11.MoveOut();
		StopCoroutine(pausewait);

		// Time is restored whether or not PauseLater already set it to 0.
		Time.timeScale = 1;
		pausebutton.SetActive(true);
	}
	/// <summary>
	/// WaitForSeconds runs on scaled time, which is still 1 during the wait, so the freeze lands
	/// 0.5 s after pauseit.
	/// </summary>
	public IEnumerator PauseLater()
	{
		yield return new WaitForSeconds(0.5f);
		Time.timeScale = 0;
	}
	public void tomainmune()
	{

		// timeScale is global and carries over to the next scene, so it is reset before loading.
		Time.timeScale = 1;
		Application.LoadLevel(fristpage);
	}
	public void restart()
	{
		Application.LoadLevel(samelevel);

	}


	/// <summary>
	/// Waits 0.5 s of scaled time, plays the click, then hides o1 and o2. When calls overlap, each
	/// one hides them once its own delay ends.
	/// </summary>
	public IEnumerator EndPageFlash()
	{

		yield return new WaitForSeconds(0.5f);
		audioSource.PlayOneShot(playbutton2);
		o1.SetActive(false);
		o2.SetActive(false);

	}
	/// <summary>
	/// Loads the scene named in level1.
	/// </summary>
	public void mylevel1()
	{
		Application.LoadLevel(level1);
	}
}
