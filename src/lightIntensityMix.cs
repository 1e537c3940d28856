/*
 * Flickers the light by easing its intensity each frame toward a new random target between 0.1 and
 * 1.5.
 */
using UnityEngine;

public class lightIntensityMix : MonoBehaviour {
	private	float	minIntensity;
	private	float	maxIntensity;
	private	float	update;
	
	void	Start () {
		minIntensity	=	0.1f;
		maxIntensity	=	1.5f;
	}
	
	void	Update () {
		light.intensity	=	Mathf.Lerp(light.intensity, Random.Range(minIntensity, maxIntensity), Time.deltaTime * 10f);
	}
}
