using UnityEngine;
using UnityEngine.SceneManagement;

//Esse script é utilizado para criar uma IA de persegue com alerta
//O nome do script é releveten nesse caso é Enemy

public class Enemy : MonoBehaviour {
    public GameObject player; // valor do player 
    public float velocity; // velocidade do inimigo
    public int range; // distancia do player para o inimigo começar a perseguir
    public AudioClip ataque; // audio

    private Animator anim; // "maquina de animação" vai ficar trocando as animações 
    /// <summary>
    /// Flips between 1 and -1 every 50 frames, so the axis choice depends on frame rate, not on
    /// time.
    /// </summary>
    public int rand = 1; //valor aleatório para forçar o inimigo a mudar de angulo de perseguição 
    int i; //contador do valor randomico
    GameObject alvo; 
    GameObject atr;

    void Start() {
        anim = GetComponent<Animator>(); // anim é uma variavel do tipo "Animator" (component) e ela esta recebendo uma "maquina de animação" que esta no objeto no qual o script esta sendo utilizado
        alvo = gameObject; 
    }

    // Update is called once per frame
    void Update() {
        // The counter is checked before the increment, so after the first flip the sign changes
        // every 50 Update calls.
        if (i == 50) {
            rand = rand * -1; // muda o valor de rand de 1 para -1 e vice versa
            i = 0; // "reset" do contador de valor randomico
        }
        i++;
        // Only within range does the player become the target; range is an int, so the threshold
        // is in whole units.
        if (Vector2.Distance(player.transform.position, transform.position) < range) { //calcula a distancia do player para o inimigo e caso seja menor do que range 
            alvo = player; // posição do inimigo recebe a posição do player
        }
        else if (alvo != atr) { 
            alvo = gameObject; // cancela essa posição
        }
        // Exact float equality: movement only goes along one axis per branch, so the axes line up
        // once MoveTowards lands on the target coordinate.
        if (alvo.transform.position.y == transform.position.y) {
            if (alvo.transform.position.x < transform.position.x) {
                anim.SetBool("moveLados", true); // ativa o valor da variavel boolean na "maquina de animação"
                anim.SetBool("moveUp", false);
                anim.SetBool("moveDown", false);
                transform.position = Vector3.MoveTowards(transform.position, new Vector3(alvo.transform.position.x, transform.position.y, transform.position.z), velocity * Time.deltaTime); //Move o objeto na posição indicada 
                // Positive X scale faces left; the magnitude must match the prefab scale or the
                // sprite resizes when it turns.
                transform.localScale = new Vector3(0.3184619f, 0.3184619f, 0.3184619f); //muda o tamanho da escala do objeto 

            }
            if (alvo.transform.position.x > transform.position.x) {
                anim.SetBool("moveLados", true);
                anim.SetBool("moveUp", false);
                anim.SetBool("moveDown", false);
                transform.position = Vector3.MoveTowards(transform.position, new Vector3(alvo.transform.position.x, transform.position.y, transform.position.z), velocity * Time.deltaTime);
                transform.localScale = new Vector3(-0.3184619f, 0.3184619f, 0.3184619f);
            }

        }
        if (alvo.transform.position.x == transform.position.x) {
            if (alvo.transform.position.y < transform.position.y) {
                anim.SetBool("moveLados", false);
                anim.SetBool("moveUp", false);
                anim.SetBool("moveDown", true);
                transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, alvo.transform.position.y, transform.position.z), velocity * Time.deltaTime);
                transform.localScale = new Vector3(0.3184619f, 0.3184619f, 0.3184619f);
            }
            if (alvo.transform.position.y > transform.position.y) {
                anim.SetBool("moveLados", false);
                anim.SetBool("moveUp", true);
                anim.SetBool("moveDown", false);
                transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, alvo.transform.position.y, transform.position.z), velocity * Time.deltaTime);
                transform.localScale = new Vector3(0.3184619f, 0.3184619f, 0.3184619f);
            }

        }
        // When both axes differ, rand picks the axis: 1 closes the vertical gap first, -1 the
        // horizontal one, which gives a staircase path instead of a diagonal.
        if (alvo.transform.position.y != transform.position.y) {
            if (alvo.transform.position.x != transform.position.x) {
                if (rand == 1) { // muda o foco do inimigo para ele não ficar em linha reta
                    if (alvo.transform.position.y < transform.position.y) {
                        anim.SetBool("moveLados", false);
                        anim.SetBool("moveUp", false);
                        anim.SetBool("moveDown", true);
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, alvo.transform.position.y, transform.position.z), velocity * Time.deltaTime);
                        transform.localScale = new Vector3(0.3184619f, 0.3184619f, 0.3184619f);
                    }
                    if (alvo.transform.position.y > transform.position.y) {
                        anim.SetBool("moveLados", false);
                        anim.SetBool("moveUp", true);
                        anim.SetBool("moveDown", false);
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, alvo.transform.position.y, transform.position.z), velocity * Time.deltaTime);
                        transform.localScale = new Vector3(0.3184619f, 0.3184619f, 0.3184619f);
                    }
                }
                if (rand == -1) {
                    if (alvo.transform.position.x < transform.position.x) {
                        anim.SetBool("moveLados", true);
                        anim.SetBool("moveUp", false);
                        anim.SetBool("moveDown", false);
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(alvo.transform.position.x, transform.position.y, transform.position.z), velocity * Time.deltaTime);
                        // Here the scale is positive while moving left, the same as the
                        // straight-line case above.
                        transform.localScale = new Vector3(0.3184619f, 0.3184619f, 0.3184619f);

                    }
                    if (alvo.transform.position.x > transform.position.x) {
                        anim.SetBool("moveLados", true);
                        anim.SetBool("moveUp", false);
                        anim.SetBool("moveDown", false);
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(alvo.transform.position.x, transform.position.y, transform.position.z), velocity * Time.deltaTime);
                        transform.localScale = new Vector3(-0.3184619f, 0.3184619f, 0.3184619f);
                    }
                }
            }
        }

    }
    //quando o alerta entrar em colisão com o atract 
    void OnTriggerEnter2D(Collider2D other) {
        // atr is remembered so that Update can tell a lure target apart from the idle self-target.
        if (other.gameObject.CompareTag("Atract")) {
            atr = other.gameObject;
            alvo = atr; // troca o foco de inimigo para atract
        }
    }

    // quebra o game caso inimigo colida com o player
    void OnCollisionEnter2D(Collision2D other) {
        if (other.gameObject.CompareTag("Player")) {
            AudioSource.PlayClipAtPoint(ataque, transform.position);
            // Loading a new scene right away; the clip plays through PlayClipAtPoint's own
            // temporary object, so it isn't cut off with this one.
            SceneManager.LoadScene("GameOver");
        }
    }
}
