/*
 * Shows GUI textures one after another, fading each in, holding it, then fading it out. Each
 * image's times come from the FadeTime entry at the same index. After the last image fades out,
 * NextScene is loaded.
 */
using UnityEngine;

[System.Serializable]

public class FadeTime {
	public float fadeIn;
	public float stay;
	public float fadeOut;
	
	public void SetTimes(float fadeInTime, float stayTime, float fadeOutTime){
		
		fadeIn = fadeInTime;
		stay = stayTime;
		fadeOut = fadeOutTime;
		
	}
}

public class SplashFadeList : MonoBehaviour {
	
	public GUITexture[] fadeList;
	public FadeTime[] Timer;
	
	private int fadeCurrent;
	/// <summary>
	/// Phase of the current image: 0 is fade in, 1 is stay, 2 is fade out.
	/// </summary>
	private int timerCurrent;
	private float timer;
	
	private bool completed = false;
	
	public string NextScene;
	
	void Awake () {
		
		for(int i = 0; i < fadeList.Length; i++)
		{
			// Every image starts fully transparent so its fade-in rises from alpha 0.
			fadeList[i].color = new Color (
			fadeList[i].color.r, 
			fadeList[i].color.g, 
			fadeList[i].color.b, 
			0.0f);
		}
	}
	
	void Update () {
		
		
	if(completed)
		Application.LoadLevel(NextScene);
	else
		//Stay On
		if(timerCurrent == 1){
			timer += Time.deltaTime;
			if(timer >= Timer[fadeCurrent].stay){
				timerCurrent++;
				timer = 0.0f;						
			}
		} 
		else
		//Fade In
		if(timerCurrent == 0){
			// Alpha rises by deltaTime/fadeIn per frame. For example, with fadeIn 2 and 0.02 s
			// frames, it gains 0.01 a frame and reaches 1 after about 100 frames.
			fadeList[fadeCurrent].color = new Color (
			fadeList[fadeCurrent].color.r, 
			fadeList[fadeCurrent].color.g, 
			fadeList[fadeCurrent].color.b, 
			fadeList[fadeCurrent].color.a + Time.deltaTime/Timer[fadeCurrent].fadeIn);
			if(fadeList[fadeCurrent].color.a >= 1.0f)
			{
				// The last step can overshoot, so alpha is clamped to exactly 1.
				fadeList[fadeCurrent].color = new Color (
				fadeList[fadeCurrent].color.r, 
				fadeList[fadeCurrent].color.g, 
				fadeList[fadeCurrent].color.b, 
				1.0f);
				timerCurrent++;
			}
		}
		else
		//Fade Out
		if(timerCurrent == 2){
			fadeList[fadeCurrent].color = new Color (
			fadeList[fadeCurrent].color.r, 
			fadeList[fadeCurrent].color.g, 
			fadeList[fadeCurrent].color.b, 
			fadeList[fadeCurrent].color.a - Time.deltaTime/Timer[fadeCurrent].fadeOut);
			if(fadeList[fadeCurrent].color.a <= 0.0f)
			{
				fadeList[fadeCurrent].color = new Color (
				fadeList[fadeCurrent].color.r, 
				fadeList[fadeCurrent].color.g, 
				fadeList[fadeCurrent].color.b, 
				0.0f);
				timerCurrent++;
				// After fade-out, the phase wraps to 0 and the next image begins.
				if(timerCurrent > 2)
				{
					timerCurrent = 0;
					fadeCurrent++;
					if(fadeCurrent > fadeList.Length-1)
					{
						completed = true;
					}
				}
			}
		}
	}
}
