// Faz o papel do host na fase 1: monta a cena Fase1 em código, joga uma pedra e roda os frames até
// o cachorro pegar o player.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// Called outside a frame, the scene switches at once and drops what the start scene held, so every
// object made below belongs to Fase1.
SceneManager.LoadScene("Fase1");

var player = new GameObject("Player") { tag = "Player" };
player.AddComponent<Animator>();
player.AddComponent<Collider2D>();
var script = player.AddComponent<Player>();
script.velocidade = 2;
script.jogar = 3;
script.pedra = new GameObject("pedra");
script.pedra.AddComponent<Rigidbody2D>();
script.pedra.SetActive(false);
script.atract = new GameObject("atract") { tag = "Atract" };
var alerta = script.atract.AddComponent<Collider2D>();
// A trigger of radius 6 reaches any collider whose centre lies within 6 plus that collider's
// radius. For the dog's default circle that is 6.5.
alerta.radius = 6;
alerta.isTrigger = true;
script.atract.SetActive(false);
script.holdPosition = new GameObject("holdPosition").transform;
script.holdPosition.position = new Vector3(0.3f, 0.2f, 0);
script.pedrasom = new AudioClip { name = "pedrasom" };

var dog = new GameObject("EnemyDog");
dog.transform.position = new Vector3(6, 0, 0);
dog.AddComponent<Animator>();
dog.AddComponent<Collider2D>();
var cachorro = dog.AddComponent<EnemyDog>();
cachorro.velocidade = 2;
cachorro.player = player.transform;
cachorro.ataque = new AudioClip { name = "ataque" };

// vira o player para a direita, na direção do cachorro, e joga a pedra
Host.Press(KeyCode.RightArrow);
// The arrow is held for three frames, but GetKeyDown sees it only in the first.
Host.Run(3);
Host.Release(KeyCode.RightArrow);
Host.Press(KeyCode.Space);
Host.Run(1);
Host.Release(KeyCode.Space);

bool isca = false;
// The loop stops after 1000 frames (20 s at 0.02 s each), or as soon as another scene has been
// loaded at the end of a frame.
for (int frame = 1; frame <= 1000 && SceneManager.GetActiveScene().name == "Fase1"; frame++) {
    Host.Run(1);
    // isca keeps the previous frame's state, so the message prints only on the frame the atract
    // turns active.
    if (script.atract.activeSelf && !isca) {
        Console.WriteLine($"frame {frame}: lure appears at {script.atract.transform.position}");
    }
    isca = script.atract.activeSelf;
    // Positions are printed every tenth frame, that is every 0.2 s.
    if (frame % 10 != 0) continue;
    if (script.pedra.activeSelf) {
        Console.WriteLine($"frame {frame}: stone at {script.pedra.transform.position}");
    }
    else {
        float distancia = Vector2.Distance(dog.transform.position, player.transform.position);
        Console.WriteLine($"frame {frame}: dog at x {dog.transform.position.x:F2}, {distancia:F2} from the player");
    }
}
Console.WriteLine($"scene: {SceneManager.GetActiveScene().name}");
