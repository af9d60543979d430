/*
 * A serializable set of camera follow settings (distance, height, damping, offsets and a wall
 * check) that Unity can store per instance.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollowData {
	public string	name = "Camera";
	public float	distance = 10.0f;
	public float	height = 5.0f;

    public float rotationDamping;

    public float heightDamping;

    public float angleOffset;

    public float distanceScale = 1f;

    public Vector3 positionOffset;

    public Vector3 rotationOffset;

    public bool isDetectWall;
}
