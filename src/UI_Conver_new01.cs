/*
 * Holds empty lifecycle methods and empty private handlers for the sound, music and start buttons.
 */
using UnityEngine;

public class UI_Conver_new01 : MonoBehaviour {


	void Start () 
	{

	}

	void Update ()
	{

	}

    void PressSoundBtn()
    {
    }

    void PressMusicBtn()
    {
    }

    void PressStartBtn()
    {

    }
}
