using UnityEngine;

/// <summary>
/// This component holds no behaviour.
/// </summary>
public class SetEnglishVersion : MonoBehaviour {
    private tk2dSprite sprite;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
