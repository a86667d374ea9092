/*
 * Settings for wall running: wall and ground layers, run force and time limit, wall-jump forces
 * and key, wall check distance and minimum jump height.
 */
using UnityEngine;

public class WallRunning : MonoBehaviour
{
	[Header("WallRuning")]
	public LayerMask whatIsWall;
	public LayerMask whatIsGround;
	public float wallrunForce;
	public float MaxWallrunTime;

	public float wallJumpUpForce;
	public float wallJumpSideForce;
	public float exitWallTime;

	public KeyCode WallJumpKey;

	[Header("Detection")]
	public float wallcheckDistance;
	public float minJumpHeight;

	[Header("References")]
	public Transform orientation;
}
