/*
 * Stretches this pipe between itself and petroleumPipeline. Each frame both ends turn to face each
 * other, the far end snaps to its anchor, and this object's z scale becomes the current distance
 * divided by the starting distance.
 */
using UnityEngine;

public class Pipeline01 : MonoBehaviour {
	public GameObject petroleumPipeline;
	public GameObject petroleumPipelinePos;

	float dis;
	private Transform mTransform;
	private Transform petroleumPipelineTransform;
	private Transform petroleumPipelinePosTransform;

	void Awake()
	{
		mTransform = gameObject.transform;
		petroleumPipelineTransform = petroleumPipeline.transform;
		petroleumPipelinePosTransform = petroleumPipelinePos.transform;
	}

	void Start () 
	{
		dis = Vector3.Distance(mTransform.position, petroleumPipelineTransform.position);
	}

	void Update ()
	{
		mTransform.LookAt (petroleumPipelineTransform.position);
		petroleumPipelineTransform.LookAt (mTransform.position);
		petroleumPipelineTransform.position = petroleumPipelinePosTransform.position;

		float cur_dis = Vector3.Distance(mTransform.position, petroleumPipelineTransform.position);

		// dis is the length at scale 1. For example, a gap that grows from 2 to 4 gives a z scale
		// of 2. The y scale of -1 flips the mesh.
		mTransform.localScale = new Vector3(1f, -1f, cur_dis/dis);

		// Zeroing the z angle keeps the far end from rolling around its own axis after LookAt.
		petroleumPipelineTransform.localEulerAngles = new Vector3(petroleumPipelineTransform.localEulerAngles.x, petroleumPipelineTransform.localEulerAngles.y, 0);
	}
}
