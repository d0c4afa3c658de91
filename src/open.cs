/*
 * Each frame, moves the object toward t1 when isopen is 1 and toward t2 when it is 2; any other
 * value leaves it still.
 */
using UnityEngine;
 
public class open : MonoBehaviour {
    public int isopen;
    public  Transform t1;
    public Transform t2;

    // Speed of the platform  
    public float step=10;
    
	void Start ()
    {
     
    }
	
	void Update ()
    {
      
        if (isopen == 1)
        {
            // step is a distance per frame, not scaled by deltaTime, so the speed changes with the
            // frame rate.
            transform.position = Vector3.MoveTowards(transform.position, t1.position, step);
        }
        if (isopen == 2)
        {
            transform.position = Vector3.MoveTowards(transform.position, t2.position, step);
        }

     
	}

 
}
