/*
 * Runs a boss fight in stages, driven by the PlayerPrefs integer "mylagcounter", which Start
 * resets to 0 and Update reads every frame. Each step removes one object, from f6 down to f1. Odd
 * steps also start a coroutine that reveals more z objects after a delay, and step 5 swaps t1 for
 * t2 and t3. At 6 or more it saves a level score and destroys the boss object.
 */
using UnityEngine;
using System.Collections;

public class bosscontrollevel4 : MonoBehaviour {
    public GameObject z2;
    public GameObject z3;
    public GameObject z4;
    public GameObject z5;
    public GameObject z6;
    public GameObject myobject;
    public GameObject t1;
    public GameObject t2;
    public GameObject t3;

    public int mycounter;
    public int fristtime;
    public int secondtime;
    public GameObject f1;
    public GameObject f2;
    public GameObject f3;
    public GameObject f4;
    public GameObject f5;
    public GameObject f6;


    public int valuetopass;
    // Use this for initialization
    void Start () {
        // These stay hidden until the stage coroutines switch them on.
        z2.SetActive(false);
        z3.SetActive(false);
        z4.SetActive(false);
        z5.SetActive(false);
        z6.SetActive(false);
        PlayerPrefs.SetInt("mylagcounter", 0);
        t2.SetActive(false);
        t3.SetActive(false);
    }

    // Update is called once per frame
    void Update () {
        mycounter = PlayerPrefs.GetInt("mylagcounter");
        if (mycounter == 1)
        {
            Destroy(f6);
            StartCoroutine(Stage1Reveal());
        }
        if (mycounter == 2)
        {
            Destroy(f5);
        }
        if (mycounter == 3)
        {
            Destroy(f4);
            StartCoroutine(Stage3Reveal());
        }
        if (mycounter == 4)
        {
            Destroy(f3);
        }
        if (mycounter == 5)
        {
            Destroy(f2);
            StartCoroutine(Stage5Reveal());
        }
        // The check uses >=, so any value past 6 also ends the fight.
        if (mycounter >= 6)
        {
            PlayerPrefs.SetInt("level48score", 15);
            Destroy(f1);
            Destroy(myobject);
        }
        
    }
    public IEnumerator Stage1Reveal()
    {
        yield return new WaitForSeconds(3f);
        z2.SetActive(true);
        z3.SetActive(true);

    }
    public IEnumerator Stage3Reveal()
    {
        yield return new WaitForSeconds(3f);
        z4.SetActive(true);
        z5.SetActive(true);
    }
    public IEnumerator Stage5Reveal()
    {
        t1.SetActive(false);
        t2.SetActive(true);
        t3.SetActive(true);
        // t2 and t3 appear at once, and z6 appears only after five seconds.
        yield return new WaitForSeconds(5f);
        z6.SetActive(true);

    }

}
