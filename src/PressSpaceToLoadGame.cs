/*
 * Pressing Space loads the "game" scene, or the "intro" scene when play_intro is set.
 */
using UnityEngine;

public class PressSpaceToLoadGame : MonoBehaviour {
	
	public bool play_intro;
	
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Space))
		{
			if(!play_intro){
				Application.LoadLevel ("game");
			} else {
				Application.LoadLevel ("intro");
			}
		}


	}
}
