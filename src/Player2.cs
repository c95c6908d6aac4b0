using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//Faze de cima
//nome do script realmente importa
public class Player2 : MonoBehaviour {
    /// <summary>
    /// Upper-stage player: movement only, plus a timed torch lit by touching Fire.
    /// </summary>
    public float velocidade; // velocidade do player
    public GameObject vareta; // vareta de incendio
    public GameObject particle; // sprites de "fogo" da vareta
    public GameObject luz; // luz(componente unity) da vareta
    public bool tocha; // valor boolean que indica se o objeto esta colidindo com o Fire

    private Animator anim;
    private bool vertical = true;
    private bool horizontal = true;

    // Start is called before the first frame update
    void Start() {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update() {
        movimentoPlayer(); 
        // Started every frame; the first one after touching Fire takes tocha, so each touch lights
        // the torch once.
        StartCoroutine(acendeTocha()); // inicia uma co-roteina
        // Resetting after the movement means the axis locks only last within one frame, so
        // pressing two keys still can't move on a diagonal.
        horizontal = true;
        vertical = true;
    }
    void movimentoPlayer() {
        if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D)) {
            // Right is checked before left; when both are held, both apply and the scale from the
            // left key wins.
            if (horizontal) {
                anim.SetBool("moveLados", true); // ativa o valor da variavel boolean na "maquina de animação"
                anim.SetBool("moveUp", false);
                anim.SetBool("moveDown", false);
                transform.Translate(Vector3.right * velocidade * Time.deltaTime); //move na mesma posição 
                vertical = false;
                // Negative X faces right for this sprite.
                transform.localScale = new Vector3(-0.9920976f, 0.9920976f, 0.9920976f) ; //muda a escala do objeto 
            }
        }
        if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A)) { // funcionamento mesma coisa de cima só muda o valor dos eixos
            if (horizontal) {
                anim.SetBool("moveLados", true);
                anim.SetBool("moveUp", false);
                anim.SetBool("moveDown", false);
                transform.Translate(Vector3.left * velocidade * Time.deltaTime);
                vertical = false;
                transform.localScale = new Vector3(0.9920976f, 0.9920976f, 0.9920976f);
            }
        }
        // Vertical keys are ignored once a horizontal key has moved the player in the same frame,
        // so horizontal takes priority.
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
            if (vertical) {  
                anim.SetBool("moveUp", true);
                anim.SetBool("moveLados", false);
                anim.SetBool("moveDown", false);
                transform.Translate(Vector3.up * velocidade * Time.deltaTime);
                horizontal = false;
            }

        }
        // Releasing any one key clears the animation even if another direction is still held; the
        // held key sets it again on the next frame.
        if (Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow) || Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.W) || Input.GetKeyUp(KeyCode.S) || Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.D)) {
            anim.SetBool("moveUp", false);
            anim.SetBool("moveLados", false);
            anim.SetBool("moveDown", false);
        }

    }
    IEnumerator acendeTocha() { // co-roteina que acende a vareta
        if (tocha) { // quando indica se o objeto esta colidindo com o "Fire"
            tocha = false;  // funcionamento do acendedor da vareta 
            // Short delay before lighting, so contact with Fire doesn't show the flame on that
            // same frame.
            yield return new WaitForSeconds(0.3f);
            vareta.gameObject.SetActive(true); //ativa a vareta de incendio 
            particle.gameObject.SetActive(true); // ativa o sprite de "fogo" da vareta
            luz.gameObject.SetActive(true); // ativa a luz (componente unity) da vareta
            yield return new WaitForSeconds(10f); // espera 10 segundos 
            vareta.gameObject.SetActive(false); 
            particle.gameObject.SetActive(false);
            luz.gameObject.SetActive(false);
        }
    }

    // esse 2 triggers indica o contato do player com a "Fire" (tocha) e "Rake" (player finge de morto)
    void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject.CompareTag("Fire")) {
            tocha = true;
        }
        // Touching Rake ends the run.
        if (other.gameObject.CompareTag("Rake")){
            UnityEngine.SceneManagement.SceneManager.LoadScene("GameOver");
        }
    }
}
