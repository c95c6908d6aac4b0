using UnityEngine;

//Faze de cima
//indica o angulamento do rake

public class Rake1 : MonoBehaviour {
    public Transform player; // pega o valor da outra script
    public float velocidade; // velocidade do inimigo
    public GameObject rake2; // chama outra script (componente)
    public GameObject transition; // chama outra script (componente)
    public GameObject eyes; // objeto dos olhos do rake
    float playerRange; // calcula a distancia do player para o inimigo

    // Start is called before the first frame update
    void Start() {

    }

    //persegue sem se importar com a sua posição
    void inteligenciaArtificial() {
        if (player.transform.position.x > transform.position.x) {//se o player tiver a frente,ele move na sua posição
            transform.Translate(Vector2.right * velocidade * Time.deltaTime); // move na sua posição
            transform.localScale = new Vector3(1, 1, 1); // muda a escala do objeto 
        }

        if (player.transform.position.x < transform.position.x) { // caso o player esteja atrás do objeto, ele vira ao contrario
            transform.Translate(Vector2.left * velocidade * Time.deltaTime);
            transform.localScale = new Vector3(-1, 1, 1);
        }
    }

    // Update is called once per frame
    void Update() {
        playerRange = Vector2.Distance(player.position, transform.position); // calcula a distancia do player para o inimigo
        // Same threshold as the destroy branch below, so exactly one of the two runs each frame.
        if (playerRange < 10) { // liga a função de perseguição
            inteligenciaArtificial();
        }     
        if (playerRange >= 10) {
            // Destroy is deferred to the end of the frame, so the SetActive after it still runs.
            Destroy(transition.gameObject); //destroi o que esta nas variaveis
            Destroy(this.gameObject);
            eyes.gameObject.SetActive(true); // ativa os olhos do rake
        }
    }

}
