using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Horizontal-only chaser: it never moves on Y, and like Enemy it prefers a stone lure until the
/// player comes within 3 units.
/// </summary>
public class EnemyDog : MonoBehaviour {

    public Transform player; // pega isso da outra script
    public float velocidade; // indica a velocidade que o inimigo se mexe
    public float playerRange; // calcula a distancia do player e do inimigo
    public AudioClip ataque; // audio
    private Animator anim;
    private Transform alv; // "alvo"
    private Transform atr; // "atract"

    // Start is called before the first frame update
    void Start() {
        anim = GetComponent<Animator>();
        alv = transform; // no inicio o alvo é a propria posição do inimigo
    }

    /// <summary>
    /// Moves only along X toward alvo; when the X values are equal it does nothing, so targeting
    /// itself means standing still.
    /// </summary>
    void inteligenciaArtificial(Transform alvo) { // segue o objeto dado 
        if (alvo.transform.position.x > transform.position.x) { // alvo é o valor colocado na função 
            transform.Translate(Vector2.right * velocidade * Time.deltaTime); // move na sua posição
            transform.localScale = new Vector3(0.2383416f, 0.2383416f, 0.2383416f); // substitui a escala do objeto presente 
        }

        if (alvo.transform.position.x < transform.position.x) {  // mesma coisa diu de cima
            transform.Translate(Vector2.left * velocidade * Time.deltaTime);
            transform.localScale = new Vector3(-0.2383416f, 0.2383416f, 0.2383416f);
        }
    }
    void Update() { // atualiza a cada frame 
        // The inspector value of playerRange is overwritten every frame; the real threshold is the
        // constant 3.
        playerRange = Vector2.Distance(player.position, transform.position); // calcula a distancia do player e do inimigo
        if (playerRange < 3) { // se range < 3 persegue o player 
            alv = player;

        }
        else if (alv != atr) { // caso o player não esteja na range o inimigo volta a "aguardar" 
            alv = transform; 
        }
        inteligenciaArtificial(alv); 
    }

    // troca o alvo para o atract
    void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject.CompareTag("Atract")) { //other é a pedra que esta dentro da box do inimigo 
            atr = other.gameObject.transform;
            alv = atr;
        }
    }

    // quebra o game caso o inimigo entre em colisão com o player
    void OnCollisionEnter2D(Collision2D other) {
        if (other.gameObject.CompareTag("Player")) {
            AudioSource.PlayClipAtPoint(ataque, transform.position); //audio
            SceneManager.LoadScene("GameOver"); // carrega a cena Game Over
        }
    }

}
