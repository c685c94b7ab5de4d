/*
 * While S is held, shows the sleep object, grows the meter and adds up held time. Once winTime
 * seconds have accumulated, play stops and the win texture appears.
 */
using UnityEngine;

public class game : MonoBehaviour {
	public GUITexture meter;
	public GUITexture win;
	public GameObject sleep;
	private float sleepTime;
	private bool Running = true;
	public float winTime = 10.0f;
	// Use this for initialization
	void Start () {
		win.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(Running){
			if(Input.GetKey(KeyCode.S)){
				sleep.renderer.enabled = true;
				// Only the height grows, by 30 pixels per second, so the default 10 s adds 300
				// pixels.
				meter.pixelInset = new Rect(meter.pixelInset.x,meter.pixelInset.y,meter.pixelInset.width,meter.pixelInset.height + Time.deltaTime * 30.0f);
				sleepTime+=Time.deltaTime;
				if(sleepTime >= winTime){
					Running = false;
				}
			} else {
				sleep.renderer.enabled = false;
			}
		} else {
			win.enabled = true;
		}
	}
}
