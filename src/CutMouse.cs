/*
 * While the left mouse button is held, this casts a 2D ray each frame from last frame's mouse
 * world position to the current one, and passes any collider it hits to Chain.CutMe. A
 * LineRenderer draws the segment being swept.
 */
using UnityEngine;

public class CutMouse : MonoBehaviour {

    bool cutOn = false;
    Vector3 oldMouse;
    Vector3 currentMouse = new Vector3();
    LineRenderer line;

    void Start() {
        line = gameObject.GetComponent<LineRenderer>();
    }


    // Update is called once per frame
    void Update() {
        if (Input.GetMouseButtonDown(0)) {
            cutOn = true;
            // The Vector2 cast drops z, so the ray stays in the 2D physics plane.
            oldMouse = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }
        if (Input.GetMouseButtonUp(0)) {
            cutOn = false;
        }

        if (cutOn == true) {
            currentMouse = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Ray2D ray = new Ray2D(oldMouse, currentMouse - oldMouse);
            // The ray length is the mouse travel for this frame, so only objects crossed since the
            // last frame are hit; if the mouse did not move, the length is zero.
            RaycastHit2D ray2Hit = Physics2D.Raycast(ray.origin, ray.direction, (currentMouse - oldMouse).magnitude);
            if (ray2Hit.collider != null) {
                Chain.CutMe(ray2Hit.collider.gameObject);
            }
        }

        // These lines run even when the button is up; currentMouse then keeps its last value, and
        // oldMouse is set to match it.
        line.SetPosition(0, currentMouse);
        line.SetPosition(1, oldMouse);
        oldMouse = currentMouse;
    }
}
