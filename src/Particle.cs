using UnityEngine;

public class Particle : MonoBehaviour
{ 
    void Start ()
    {
        // "BackG" must exactly match a sorting layer defined in the project.
        particleSystem.renderer.sortingLayerName = "BackG";// recebe os particulas atraz do canvs e atraz da galinha.
    }
	
	void Update ()
    {
  
    }
}
