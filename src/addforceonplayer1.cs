/*
 * Pushes the assigned Rigidbody2D by (x, y) whenever an object tagged "p" or "bomb" collides with
 * this one, with no sound or animation.
 */
using UnityEngine;
using System.Collections;
public class addforceonplayer1 : MonoBehaviour {
    public Rigidbody2D m_Rigidbody2D;
    public float x;
    public float y;
    // Use this for initialization
    void Start () {
       
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "p")
        {
            StartCoroutine(Push());
        }
        if (col.gameObject.tag == "bomb")
        {
            StartCoroutine(Push());
        }
    }
    public IEnumerator Push()
    {
        m_Rigidbody2D.AddForce(new Vector2(x, y));
        // Nothing runs after this wait, so it changes nothing.
        yield return new WaitForSeconds(0.2f);
    }
}
