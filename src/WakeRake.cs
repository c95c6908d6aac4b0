using UnityEngine;

public class WakeRake : MonoBehaviour {
    public Transform player;
    public Transform rake;
    // Start is called before the first frame update
    void Start() {
    }

    // desativa ou ativa objetos dependendo da posição do player
    void Update() {
        // Fixed world X threshold; moving the level means changing this number.
        if (player.transform.position.x >= 45.9f){ // como o trigger da fase de cima é 46 e ele começa atrás do rake e vai andando, parece que o player esta acordando o rake 
            rake.gameObject.SetActive(true);
        }
    }
}
