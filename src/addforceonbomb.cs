/*
 * When a collider tagged "bomb" hits this object, it sets the Animator's pressunpress to 1, plays
 * the button clip, pushes the assigned Rigidbody2D by (x, y) once, and after 0.2 seconds sets
 * pressunpress back to 0.
 */
using UnityEngine;
using System.Collections;
public class addforceonbomb : MonoBehaviour {
    public AudioClip buttonsound;
    public AudioSource audioSource;
    public Rigidbody2D m_Rigidbody2D;
    Animator anim;
    public float x;
    public float y;
    // Use this for initialization
    void Start () {
        // The object needs its own Animator, because the collision code uses this reference.
        anim = GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}
       void OnCollisionEnter2D(Collision2D col)
    {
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
