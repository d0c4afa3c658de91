/*
 * Runs the main menu. The player, zombi and name panels ease in on start, then ease out before
 * fristsence loads. The settings panel is shown and hidden on demand, and the toggles flip "mute"
 * and "mmute" in PlayerPrefs. Update polls those keys every frame to set AudioListener.pause, the
 * music object and the ON/OFF labels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIManager2 : MonoBehaviour {
	public GameObject mysoundobject;
	public int myup;
	int musicmute;
	int mutesound;
	GameObject setting;
	public AudioClip playbutton2;
	public AudioSource audioSource;
	public EaseTools.EaseUI player;
	public EaseTools.EaseUI zombi;
	public EaseTools.EaseUI name;
	public string fristsence;
	public Text soundtext, musictext; 

	void Start () {
		AudioListener.volume = 1;
		mutesound = PlayerPrefs.GetInt ("mute");
		musicmute = PlayerPrefs.GetInt ("mmute");
        // The settings object must be active when the scene starts to be found by tag; it is
        // hidden right after.
        setting = GameObject.FindGameObjectsWithTag("setting")[0];
        setting.SetActive(false);
		StartCoroutine (DelaySomething3 ());
        player.MoveIn();
        zombi.MoveIn();
		name.MoveIn ();
    }
	void Update () {
		mutesound = PlayerPrefs.GetInt ("mute");
		musicmute = PlayerPrefs.GetInt ("mmute");
		if (mutesound == 1) {
			AudioListener.pause = true;
			soundtext.text="OFF";
		}
		if (mutesound == 0) {
			AudioListener.pause = false;
			soundtext.text="ON";
		}
		if (musicmute == 1) {
			mysoundobject.SetActive (false);
			musictext.text="OFF";

		}
		if (musicmute == 0) {
			musictext.text="ON";
			mysoundobject.SetActive (true);
		}
	}
	/// <summary>
	/// The load happens about 1.0 s after the click, 0.4 s in LeaveMenuLater plus 0.6 s in
	/// LoadFirstSceneLater, giving the ease-outs and the click sound time to run.
	/// </summary>
	public void fristpage()
	{
		audioSource.PlayOneShot (playbutton2);
		StartCoroutine (LeaveMenuLater ());
        player.MoveOut();
        zombi.MoveOut();
		name.MoveOut ();
	}
	public void settingactive()
	{
		audioSource.PlayOneShot (playbutton2);
		setting.SetActive (true);
	}
	public void settingdeactive()
	{
		audioSource.PlayOneShot (playbutton2);
		setting.SetActive (false);
	}
	/// <summary>
	/// Only one branch runs, because the branches read the mutesound field cached by Update and
	/// SetInt does not change it. A stored value other than 0 or 1 makes the toggle do nothing.
	/// </summary>
	public void mysoundonoff()
    {
        audioSource.PlayOneShot (playbutton2);
		if (mutesound == 1) {
			PlayerPrefs.SetInt ("mute", 0);
		}
		if (mutesound == 0) {
			PlayerPrefs.SetInt ("mute", 1);
		}
	
    }
	/// <summary>
	/// Loads the "newcredit" scene by name.
	/// </summary>
	public void crediton () {
		Application.LoadLevel ("newcredit");
	}
	public void creditoff(){
	}
	/// <summary>
	/// Works like mysoundonoff, but for the "mmute" key.
	/// </summary>
	public void mymusiconoff()
	{
		audioSource.PlayOneShot (playbutton2);
		if (musicmute == 1) {
			PlayerPrefs.SetInt ("mmute", 0);

		}
		if (musicmute == 0) {
			PlayerPrefs.SetInt ("mmute", 1);
		}
	}
	public void myreview()
	{
		Application.OpenURL ("market://details?id=com.red.ball3pro");
	}
	public IEnumerator LoadFirstSceneLater()
	{

		yield return new WaitForSeconds(0.6f);
		Application.LoadLevel (fristsence);

	}
	public IEnumerator LeaveMenuLater()
	{
			yield return new WaitForSeconds(0.4f);

		StartCoroutine (LoadFirstSceneLater ());
	
	}
	public IEnumerator DelaySomething3()
	{
		yield return new WaitForSeconds(0.4f);


	}
	public IEnumerator DelaySomething4()
	{
		yield return new WaitForSeconds(0.2f);
	}
}
