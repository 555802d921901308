using UnityEngine;

public class Up_MoveChicken : MonoBehaviour
{
    
   Transform cameraTransform;

    public float speed;

 	void Start ()
    {
        speed = Random.Range(1f, 4.5f);//Velocidade de cada galinhas ao passar
        // Offset in -0.5 to 0.1, so chickens shrink five times as often as they grow.
        float randomScale = Random.Range(-0.5f, 0.1f);
        transform.localScale += new Vector3 (randomScale, randomScale,0);
        cameraTransform = Camera.main.transform;

    }//diminuir ou aumentar o tamanho das galinhas
        

    /// <summary>
    /// Moves along its own up axis; unlike Right_MoveChicken it is not turned in Start.
    /// </summary>
    void Update()
    {
        transform.Translate(Vector3.up * speed * Time.deltaTime);//Caminho que as galinhas vai seguir
        // Same ±4.5 y and ±6 x box: spawn inside it or it is destroyed at once.
        if (transform.position.y > cameraTransform.position.y + 4.5f)
        {
            Destroy(this.gameObject);//destruir as galinhas ao passar ulterior do sceen
        }
        if (transform.position.y < cameraTransform.position.y - 4.5f)
        {
            Destroy(this.gameObject);//destruir as galinhas ao passar ulterior do sceen
        }
        if (transform.position.x < cameraTransform.position.x - 6)
        {
            Destroy(this.gameObject);//destruir as galinhas ao passar ulterior do sceen
        }
        if (transform.position.x > cameraTransform.position.x + 6)
        {
            
            Destroy(this.gameObject);//destruir as galinhas ao passar ulterior do sceen
        }
    }
    
}
