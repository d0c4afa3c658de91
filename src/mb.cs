/*
 * Moves the object back and forth forever between its starting position and pointB, running one
 * leg at a time. pointB is a Vector2, so z at that end becomes 0.
 */
using UnityEngine;
using System.Collections;

public class mb: MonoBehaviour
{ 
    public Vector2 pointB;
    public float control;
	void Update ()
    {
     
    } 
    IEnumerator Start () {
		Vector3 pointA = transform.position;
         while (true) {
          yield return StartCoroutine (MoveObject (transform, pointA, pointB, 3f));
          yield return StartCoroutine (MoveObject (transform, pointB, pointA, 3f));
         }
	}
 
	IEnumerator MoveObject (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
		float i = 0.0f;
		// Progress grows by control/time per second. For example, control 1 with time 3 gives a 3
		// s leg, and control 2 gives 1.5 s; with control 0 the leg never finishes.
		float rate = control/time;
		while (i < 1.0f)
        {
			i += Time.deltaTime * rate;
			// Lerp clamps t, so if the last step pushes i past 1, the object still stops exactly
			// at endPos.
			thisTransform.position = Vector3.Lerp (startPos, endPos, i);
			yield return null;
            
		}
	}

}
