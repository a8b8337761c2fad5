/*
 * Serializable set of tuning values for a follow camera: distance, height, damping rates and an
 * option to follow velocity.
 */
using UnityEngine;
using UnityEngine.AI;

[System.Serializable]
public class CameraSmoothFollowSettings
{
	public float distance = 20.0f;
	public float height = 7.0f;
	public float viewHeightRatio = 1f;
	[Space(5)]
	public float heightDamping = 4.0f;
	public float rotationDamping = 4.0f;
	[Space(5)]
	public bool followVelocity = true;
	public float velocityDamping = 5f;
}
