/*
 * Flashes a light red, green or blue on OnBoomLight and fades it in FixedUpdate, sharing the
 * colour through the static boomColor.
 */
using UnityEngine;

public class BoomLight : MonoBehaviour {
	
	float delta;
	bool boomOn;
	
	public static Color boomColor;
	
	void Start () {
		light.color = new Color (UnityEngine.Random.Range(0.5f, 0.8f), UnityEngine.Random.Range(0.5f, 0.8f), UnityEngine.Random.Range(0.5f, 0.8f), 1.0f);
		light.intensity = 0.0f;
		delta = 0.5f;
		boomOn = false;
	}
	
	void FixedUpdate () {
		if (boomOn==true)
		{
			// From 7.5 it drops 0.5 per step to 3.5, then 0.25 per step, and is cut to 0 once the
			// next step would go under 0.1.
			if (light.intensity - delta < 0.1f)
			{
				light.intensity = 0.0f;
				boomOn=false;
			}
			else
			{
			    light.intensity = light.intensity - delta;
			}
			if (light.intensity < 4.0f)
			{
				delta = 0.25f;
			}
		}
	}
	
	void OnBoomLight()
	{
		int lightColor;
		lightColor = (int)(Time.time * 10000 % 3);
		
		if (lightColor==0)
		{
		    light.color = new Color (155.0f/255.0f, 0/255.0f, 0/255.0f, 1.0f);
		}
		else if (lightColor==1)
		{
		    light.color = new Color (0/255.0f, 155.0f/255.0f, 0/255.0f, 1.0f);
		}
		else
		{
		    light.color = new Color (0/255.0f, 0/255.0f, 155.0f/255.0f, 1.0f);
		}
		light.intensity = 7.5f;
		delta = 0.5f;
		boomOn = true;
		boomColor = light.color;
	}
}
