using UnityEngine;
using UnityEngine.SceneManagement;

//Tutorial do jogo
public class Player3 : MonoBehaviour {

    public float velocidade; // velocidade do player
    public GameObject particulaBau;
    public GameObject bauAberto;
    private Animator anim; // "maquina de animação" vai ficar trocando as animações 
    bool vertical = true; 
    bool horizontal = true;

    void Start() {
        anim = GetComponent<Animator>(); // anim é uma variavel do tipo "Animator" (component) e ela esta recebendo uma "maquina de animação" que esta no objeto no qual o script esta sendo utilizado
    }
    /// <summary>
    /// Same single-axis movement as Player, without throwing; the right key is checked before the
    /// left.
    /// </summary>
    void movimentoPlayer() {
        if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D)) { // "ou" também indica o movimento para direita(arrow)/encima(W)/esquerda(A)/encima(S)
            if (horizontal) { //anda para a direita
                anim.SetBool("moveLados", true); // ativa o valor da variavel boolean na "maquina de animação"
                anim.SetBool("moveUp", false);
                anim.SetBool("moveDown", false);
                transform.Translate(Vector3.right * velocidade * Time.deltaTime); //move na mesma posição 
                vertical = false; // valores horizontal e vertical "firmam" o player e não deixa ele mudar de direção, impedindo que o player ande em diagonal
                transform.localScale = new Vector3(-0.6f, 0.6f, 0.6f); //"vira" o player
            }
        }
        if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A)) { //verifica se a tecla esta apertada ou não
            if (horizontal) {
                anim.SetBool("moveLados", true);
                anim.SetBool("moveUp", false);
                anim.SetBool("moveDown", false);
                transform.Translate(Vector3.left * velocidade * Time.deltaTime);
                vertical = false;
                transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            }
        }
        if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S)) {
            if (vertical) {
                anim.SetBool("moveDown", true);
                anim.SetBool("moveUp", false);
                anim.SetBool("moveLados", false);
                transform.Translate(Vector3.down * velocidade * Time.deltaTime);
                horizontal = false;
            }
        }
        if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W)) {
            if (vertical) { //indica o contrario das outras  vai para cima ao inves de baixo, e faz as outras "animações" do player ficarem false
                anim.SetBool("moveUp", true);
                anim.SetBool("moveLados", false);
                anim.SetBool("moveDown", false);
                transform.Translate(Vector3.up * velocidade * Time.deltaTime);
                horizontal = false;
            }

        }
        if (Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow) || Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.W) || Input.GetKeyUp(KeyCode.S) || Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.D)) {
            anim.SetBool("moveUp", false);
            anim.SetBool("moveLados", false);
            anim.SetBool("moveDown", false);
        }
    }

    void Update() {

        movimentoPlayer();
        // The axis locks are cleared after each movement pass, so they only apply within a frame.
        horizontal = true;
        vertical = true;

    }
    // carrega a fase 1 quando o player colide com o "Escriva"
    void OnCollisionEnter2D(Collision2D other) {
        // A collision, not a trigger, so the Escriva object needs a solid collider.
        if (other.gameObject.CompareTag("Escriva")) {
            SceneManager.LoadScene("Fase1"); // Carrega a Fase 1
        }
    }
    public void Skip(){
        SceneManager.LoadScene("Fase1"); // Carrega a Fase 1, funcionalidade igual a anterior
    }
}
