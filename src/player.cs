using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

//os parametros dos value no Inspector são relevantes
//Esse script é utilizado para o movimento do Player na Fase 1
public class Player : MonoBehaviour {
    /// <summary>
    /// Scales the whole throw velocity.
    /// </summary>
    public float jogar = 3; // valor utilizado para multiplicar o force que o objeto terá ao ser arremessado
    /// <summary>
    /// Multiplies the throw's X speed: 0 after vertical movement, so the stone then flies straight
    /// up or down.
    /// </summary>
    public float direita = 1; // 1 quando o player anda na horizontal, 0 quando anda na vertical (a pedra não vai para os lados)
    /// <summary>
    /// Used both as the Y sign of the throw and as gravityScale, so after moving down the stone
    /// falls upward toward the bottom of the screen.
    /// </summary>
    float grav = 1; // gravidade da pedra, -1 quando o player anda para baixo
    public float velocidade; // velocidade do player
    public GameObject pedra; // referencia da pedra 
    public GameObject vareta; // referencia da vareta
    public GameObject atract; // referencia do atract
    public AudioClip pedrasom; // som da pedra lançada
    public Transform holdPosition; // posição de onde a pedra sai
    public bool tocha; // indica se o player passou pela tocha 
    [SerializeField]
    private Animator anim; // "maquina de animação" vai ficar trocando as animações 
    bool vertical = true; 
    bool horizontal = true;
    int arremessos; // conta as pedras lançadas, só a sequencia da ultima mexe na pedra e no atract

    void Start() {
        anim = GetComponent<Animator>(); // anim é uma variavel do tipo "Animator" (component) e ela esta recebendo uma "maquina de animação" que esta no objeto no qual o script esta sendo utilizado
    }

    void Update() {
        movimentoPlayer();
        // Started every frame; only a frame with Space pressed gets past the check, so each press
        // makes one throw sequence.
        StartCoroutine(atirarPedra()); // chama a co-roteina com a função colocada
        horizontal = true;
        vertical = true;
    }

    // Nome irrelevante
    // responsavel pelo movimento do player
    void movimentoPlayer() {
        // The last key handled in a frame sets direita and grav, so vertical input overrides
        // horizontal for throw aim.
        if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D)) { // "ou" também indica o movimento para direita(arrow)/encima(W)/esquerda(A)/encima(S)
            if (horizontal) { //anda para a direita
                anim.SetBool("moveLados", true); // ativa o valor da variavel boolean na "maquina de animação"
                anim.SetBool("moveUp", false);
                anim.SetBool("moveDown", false);
                transform.Translate(Vector3.right * velocidade * Time.deltaTime); //move na mesma posição 
                vertical = false; // valores horizontal e vertical "firmam" o player e não deixa ele mudar de direção, impedindo que o player ande em diagonal  
                direita = 1; // as variaveis colocadas servem para o player poder arremessar a pedra no angulo certo.
                grav = 1;
                transform.localScale = new Vector3(-0.1979419f, 0.1979419f, 0.1979419f); //"vira" o player proxima de direita
            }
        }
        if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A)) { //verifica se a tecla esta apertada ou não
            if (horizontal) {
                anim.SetBool("moveLados", true);
                anim.SetBool("moveUp", false);
                anim.SetBool("moveDown", false);
                transform.Translate(Vector3.left * velocidade * Time.deltaTime);
                vertical = false;
                direita = 1;
                grav = 1;
                transform.localScale = new Vector3(0.1979419f, 0.1979419f, 0.1979419f); //"vira" o player proximo a esquerda
            }
        }
        if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S)) {
            if (vertical) {
                anim.SetBool("moveDown", true);
                anim.SetBool("moveUp", false);
                anim.SetBool("moveLados", false);
                transform.Translate(Vector3.down * velocidade * Time.deltaTime);
                horizontal = false;
                direita = 0;
                grav = -1;
            }
        }
        if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W)) { // Movimento para cima, mesma coisa de cima                 
            if (vertical) { 
                anim.SetBool("moveUp", true);
                anim.SetBool("moveLados", false);
                anim.SetBool("moveDown", false);
                transform.Translate(Vector3.up * velocidade * Time.deltaTime);
                horizontal = false;
                direita = 0;
                grav = 1;
            }
        }
        if (Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow) || Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.W) || Input.GetKeyUp(KeyCode.S) || Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.D)) { // caso a tecla tenha sido solta as animações de movimento param
            anim.SetBool("moveUp", false);
            anim.SetBool("moveLados", false);
            anim.SetBool("moveDown", false);
        }
    }
    IEnumerator atirarPedra() { // co-roteina que é chamada no inicio de cada frame para "checkar" se o player atirou alguma pedra
        if (Input.GetKeyDown(KeyCode.Space)) { // apertando espaço o player dispara uma pedra
            int arremesso = ++arremessos;
            yield return new WaitForSeconds(0.1f);
            pedra.gameObject.SetActive(true); // ativa o gameobject pedraa
            // The X sign comes from localScale: for example 0.198 × 3 × -0.5 × 1 ≈ -0.30 when
            // facing left, times jogar. The int Random.Range gives 1 to 5.
            pedra.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2((this.transform.localScale.x) * Random.Range(1, 6) * -0.5f * direita, grav * Random.Range(0.5f, 1.5f)) * jogar; // faz o mesmo que eu explicou nas outras funcionalidades de direita,esquerda, esse angulamento é feito devido as condições citadas anteriormente
            pedra.gameObject.GetComponent<Rigidbody2D>().gravityScale = grav; // indica o peso da pedra 
            // Moved to the hand after the velocity is set; all of this happens on the same frame.
            pedra.gameObject.transform.position = new Vector3(holdPosition.position.x, holdPosition.position.y, holdPosition.position.z);
            // Flight time before the stone becomes a lure; the lure appears where the stone ended
            // up.
            yield return new WaitForSeconds(Random.Range(0.7f, 1.3f));
            if (arremesso != arremessos) yield break; // outra pedra ja foi lançada
            atract.gameObject.SetActive(true); // ativa a caixa de alerta dos monstros
            atract.gameObject.transform.position = new Vector2(pedra.gameObject.transform.position.x, pedra.gameObject.transform.position.y);
            AudioSource.PlayClipAtPoint(pedrasom, pedra.transform.position); 
            pedra.gameObject.SetActive(false);
            // The lure lasts 5 s; a second throw in that time reuses the same objects, so only
            // the newer sequence moves and turns off the lure.
            yield return new WaitForSeconds(5f);
            if (arremesso != arremessos) yield break;
            atract.gameObject.SetActive(false);
        }
    }

    // ativa ou desativa a vareta dependendo de onde colide o player/animais/arvores
    void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject.CompareTag("Fire")) {
            vareta.SetActive(true);
        }
        if (other.gameObject.CompareTag("Rake")) { // Final da fase 1
            UnityEngine.SceneManagement.SceneManager.LoadScene("GameOver"); // encerra o jogo caso seja nos olhos do Rake
        }
    }
    /// <summary>
    /// Meant for a UI button.
    /// </summary>
    public void Skip(){ // pula para a fase 2
        SceneManager.LoadScene("Fase2");
    }
}
