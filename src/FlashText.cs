/*
 * Blinks a GUI texture by toggling it visible and hidden, each state lasting its own duration,
 * timed by one shared timer.
 */
using UnityEngine;

public class FlashText : MonoBehaviour {

	public GUITexture image;
	public float onDuration;
	public float offDuration;
	float timer;
	
	void Update(){
		timer += Time.deltaTime;
		if(image.enabled){
			if(timer >= onDuration){
				image.enabled = false;
				timer = 0.0f;
			}
		} else {
			if(timer >= offDuration){
				image.enabled = true;
				timer = 0.0f;	
			}
		}
	}
}
