/*
 * Works as a pressable button. A collision with an object tagged "p" or "bomb" sets pressunpress
 * to 1 and runs PushAndRelease. That coroutine plays the clip, pushes the assigned Rigidbody2D by
 * (x, y) and resets pressunpress to 0 after 0.2 seconds.
 */
using UnityEngine;
using System.Collections;
public class addforceonplayer : MonoBehaviour {
    public AudioClip buttonsound;
    public AudioSource audioSource;
    public Rigidbody2D m_Rigidbody2D;
    Animator anim;
    public float x;
    public float y;
    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "p")
        {
            anim.SetInteger("pressunpress", 1);
            StartCoroutine(PushAndRelease());
        }
        // A collider has one tag, so at most one of these two branches runs per collision.
        if (col.gameObject.tag == "bomb")
        {
            anim.SetInteger("pressunpress", 1);
            StartCoroutine(PushAndRelease());
        }
    }
    public IEnumerator PushAndRelease()
    {
        audioSource.PlayOneShot(buttonsound);
        m_Rigidbody2D.AddForce(new Vector2(x, y));
        yield return new WaitForSeconds(0.2f);
        anim.SetInteger("pressunpress", 0);
    }
}
