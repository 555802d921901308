using UnityEngine;

public class Right_MoveChicken : MonoBehaviour
{
    
   Transform cameraTransform;

    public float speed;

 	void Start ()
    {
        speed = Random.Range(1f, 4.5f);//Velocidade de cada galinhas ao passar
        // Offset in -0.5 to 0.1; with a base scale of 1 this gives 0.5 to 1.1, shrinking five
        // times as often as growing.
        float randomScale = Random.Range(-0.5f, 0.1f);
        transform.localScale += new Vector3 (randomScale, randomScale,0);// diminuir ou aumentar o tamanho das galinhas
        cameraTransform = Camera.main.transform;
        // Translate works in self space, so after this turn Vector3.left moves it toward screen
        // right.
        transform.Rotate(0, -180, 0);//Girar as galinhas da direita
    }
	
	
	void Update ()
    {
        transform.Translate(Vector3.left * speed * Time.deltaTime);//Caminho que as galinhas vai seguir
 
             // The view box is camera ±4.5 in y and ±6 in x; a chicken placed outside it is
             // destroyed on its first frame.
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
