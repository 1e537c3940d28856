/*
 * Fades the renderer's material out: each fixed step writes opac as the alpha and then lowers it
 * by 0.05, and once opac is no longer above zero the object is destroyed.
 */
using UnityEngine;

public class TestLoad : MonoBehaviour 
{
    public bool  loadOn;

    public float opac;	

    void Start() 
    {
        opac      = renderer.material.color.a;
    }

    void FixedUpdate() 
    {
        if(opac > 0.000f)
        {
            Color colorBG       = renderer.material.color;
            renderer.material.color = new Color(colorBG.r, colorBG.g, colorBG.b, opac);

            opac -= 0.05f;
        }
        else
        {
            Destroy(gameObject);
        }		
    }

    // Special func //

    void OnChangeOpac()
    {
        opac = 0.2f;                
    }
}
