/*
 * Serializable Rigidbody2D values, plus a break distance and its square, which default to 3 and 9.
 */
using UnityEngine;

[System.Serializable]
public class RigidBody2DSettings
{
	public float linearDrag;
	public float mass = 1;
	public float angularDrag = 0.05f;
    public float grav = 1;
    public float breakDistance = 3;
    public float breakDistanceSqrt = 9;
}
