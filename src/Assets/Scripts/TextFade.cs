/*
 * Fades a GUIText's font material on a timeline. It stays invisible for preFade seconds, rises to
 * full alpha over fadeInTime, holds for noFadeTime and falls over fadeOutTime. After that the
 * object is destroyed.
 */
using UnityEngine;

public class TextFade : MonoBehaviour {

	public float preFade;
	public float fadeInTime;
	public float noFadeTime;
	public float fadeOutTime;

	float timer;
	float fade;

	// Use this for initialization
	void Start () {
		timer = 0;

		guiText.font.material.color = new Color(guiText.font.material.color.r, 
		                                        guiText.font.material.color.g,
		                                        guiText.font.material.color.b,
		                                        0);
		fade = 0;
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;

		if (timer >= preFade && timer < preFade + fadeInTime) {
			// Alpha grows by deltaTime/fadeInTime each frame, so it nears 1 by the end of the
			// phase. For example, a 0.5 s fade-in at 0.02 s frames adds 0.04 per frame.
			fade += Time.deltaTime/fadeInTime;
		}
		else if(timer >= preFade + fadeInTime && timer < preFade + fadeInTime + noFadeTime)
		{
			fade = 1;
		}
		else if(timer >= preFade + fadeInTime + noFadeTime 
		        && timer < preFade + fadeInTime + noFadeTime + fadeOutTime)
		{
			fade -= Time.deltaTime/fadeOutTime;
		}

		guiText.font.material.color = new Color(guiText.font.material.color.r, 
		                                        guiText.font.material.color.g,
		                                        guiText.font.material.color.b,
		                                        fade);

		if (timer >= preFade + fadeInTime + noFadeTime + fadeOutTime) {
			Destroy(gameObject);
		}
	}

	void FadeIn()
	{

	}

	void FadeOut()
	{

	}
}
