using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// O estado da cena do stand-in é compartilhado: os testes rodam um de cada vez.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Monta em código o que uma cena teria; cada teste começa numa cena vazia.
public abstract class Cena {
    protected Cena() {
        SceneManager.LoadScene("Teste");
        Host.Run(1); // esgota as teclas soltas pelo teste anterior
    }

    protected static GameObject Objeto(string nome, float x = 0, float y = 0, string tag = "Untagged") {
        var objeto = new GameObject(nome) { tag = tag };
        objeto.transform.position = new Vector3(x, y, 0);
        return objeto;
    }

    protected static Collider2D Colisor(GameObject objeto, float raio = 0.5f, bool trigger = false) {
        var colisor = objeto.AddComponent<Collider2D>();
        colisor.radius = raio;
        colisor.isTrigger = trigger;
        return colisor;
    }

    protected static string CenaAtiva => SceneManager.GetActiveScene().name;
}
