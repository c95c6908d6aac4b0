using UnityEngine;
using UnityEngine.SceneManagement;
// controla a ativação da fase do rake
public class Transition : MonoBehaviour {

    public GameObject armController; // "puxa" outra script (componente unity)
    public GameObject rake; // referencia do Rake que vai aparecer
    int n; //numero relacionado a quatidade de galhos 
    bool destroy; // funciona como um bool normal responsavel por destruir os objetos

    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // The lookup by name runs every frame once set; it finds nothing after the first destroy.
        if (destroy) { // quando destroy = true destroi o objeto indicado
            Destroy(GameObject.Find("TheRakeHands"));
        }
    }
    void OnTriggerEnter2D(Collider2D otherObj) { // quando o trigger beem no objeto ele tranforma destroy em true e ativa o objeto rake 
        // Compares the tag by string, unlike the other scripts, which use CompareTag.
        if (otherObj.gameObject.tag == "Player") {
            destroy = true;
            rake.SetActive(true);
        }
    }
 }
