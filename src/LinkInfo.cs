/*
 * Holds one link's object, widths, borders, body, hinges and prefab ids, and keeps the scaled
 * widths in step with the transform's x scale.
 */
using UnityEngine;

[System.Serializable]
public class LinkInfo {
    public GameObject obj;

    public float width;
    public float widthHalf;
    public float widthScaled;
    public float widthScaledHalf;
    public float leftBorder;
    public float rightBorder;

    public Rigidbody2D rb2D;
    public HingeJoint2D hingleJoint_1 = null;
    public HingeJoint2D hingleJoint_2 = null;

    public int prefabId = -1;
    public int prefabIdNext = -1;
    public int prefabIdPrev = -1;

    /// <summary>
    /// Sets z scale to 1 and recomputes only the scaled widths. For example, width 2 and sX 0.5
    /// give widthScaled 1 and widthScaledHalf 0.5; widthHalf and the borders stay unchanged.
    /// </summary>
    public void updateScaleAndScaleProps(float sX, float sY) {
        obj.transform.localScale = new Vector3(sX, sY, 1);
        widthScaled = width * sX;
        widthScaledHalf = widthScaled / 2;
    }


    /// <summary>
    /// Unlike the check for the second hinge, this one reads hingleJoint_1 with no null test, so
    /// that joint must be assigned first.
    /// </summary>
    public bool hingle1_IsActiveAndConnectedTo(Rigidbody2D rb2) {
        return hingleJoint_1.enabled && hingleJoint_1.connectedBody == rb2;
    }

    public bool hingle2_IsExistActiveAndConnectedTo(Rigidbody2D rb2) {
        return hingleJoint_2 != null && hingleJoint_2.enabled && hingleJoint_2.connectedBody == rb2;
    }

}
