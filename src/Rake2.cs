using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//Faze de cima
//controle da Rake
public class Rake2 : MonoBehaviour {
    public GameObject player; // puxa a variavel de um script diferente 
    public float range; // alcance

    // Update is called once per frame
    //o nome da função é releveten
    void Update() {
        // A signed difference: true whenever the rake is less than range ahead of the player,
        // including anywhere behind. A new coroutine starts on every frame this holds.
        if (transform.position.x - player.transform.position.x < range) {
            StartCoroutine(Despawn()); // inicia a coroteina
        }
    }
    
    // despawna o rake caso ele esteja atrás do player no espaço da range
    IEnumerator Despawn() {
        yield return new WaitForSeconds(7f);
        // Checked again after 7 s, so it despawns only if the condition still holds then.
        if (transform.position.x - player.transform.position.x < range) {
            Destroy(this.gameObject);
        }
    }
}
