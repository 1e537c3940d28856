/*
 * An empty behaviour whose Start and Update callbacks do nothing.
 */
using UnityEngine;

public class MagnetoBlickAnimation : MonoBehaviour
{
	void Start ()
	{
	}
	
	void Update ()
	{
	}
}
