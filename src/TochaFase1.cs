using UnityEngine;

// controla o angulo da tocha na fase 1
public class TochaFase1 : MonoBehaviour {
    public Transform player; // pega a variavel de recebe o valor da outra script
    public Vector3 offset; // posição da tocha no angulo que eu quiser 

    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // Uses the offset from the previous frame, so a turn shows up one frame late.
        transform.position = new Vector3(player.position.x + offset.x, player.position.y + offset.y, offset.z);// atualiza a posição da tocha
        // Checks the quaternion's y component, not degrees: any non-zero y counts as facing left.
        if (player.rotation.y != 0) { // caso seja diferente de direita indica que ele esta indo para esquerda 
            offset.x = 0.3f; // muda o valor das variavels de posição para a direita 
            offset.z = -0.1f;
        }
        else
        {
            offset.x = -0.3f; // aqui es muda para esquerda 
            offset.z = -0.9f;
        }

    }
}
