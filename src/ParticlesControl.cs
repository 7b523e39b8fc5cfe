/*
 * Tints the particle material red at Start, then checks GameConstant.Countdown every frame,
 * switching to yellow at 2 and green at 1.
 */
using UnityEngine;

public class ParticlesControl : MonoBehaviour
{



    private Color32 particle_Color;
    private ParticleSystem particleSystem;
    private Renderer render;
	// Use this for initialization
	void Start () {

        render = GetComponent<Renderer>();
        // The additive particle shader is set first so that the _TintColor calls act on its tint
        // property.
        render.material.shader = Shader.Find("Particles/Additive");
        render.material.SetColor("_TintColor", Color.red);

	}
	
	// Update is called once per frame
	void Update () {
        if(GameConstant.Countdown==2)
        render.material.SetColor("_TintColor", Color.yellow);
        if(GameConstant.Countdown==1)
        render.material.SetColor("_TintColor", Color.green);
	}
}
