using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// O estado da cena do stand-in é compartilhado: os testes rodam um de cada vez.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Monta em código o que uma cena teria; cada teste começa numa cena vazia.
public abstract class Cena {
    protected Cena() {
        SceneManager.LoadScene("Teste");
        foreach (KeyCode tecla in System.Enum.GetValues(typeof(KeyCode))) Host.Release(tecla);
        Host.Run(1); // nenhuma tecla do teste anterior fica apertada
    }

    protected static GameObject Objeto(string nome, float x = 0, float y = 0, string tag = "Untagged") {
        var objeto = new GameObject(nome) { tag = tag };
        objeto.transform.position = new Vector3(x, y, 0);
        return objeto;
    }

    protected static void Colisor(GameObject objeto, float raio = 0.5f, bool trigger = false) {
        var colisor = objeto.AddComponent<Collider2D>();
        colisor.radius = raio;
        colisor.isTrigger = trigger;
    }

    // O player que os scripts procuram: tag Player e um colisor sólido.
    protected static GameObject Jogador(float x = 0, float y = 0) {
        var jogador = Objeto("Player", x, y, "Player");
        Colisor(jogador);
        return jogador;
    }

    // Um objeto sólido com o script T que o player toca; devolve a cena que fica ativa.
    protected static string CenaDepoisDoContato<T>() where T : MonoBehaviour, new() {
        var saida = Objeto(typeof(T).Name, 0.5f, 0);
        Colisor(saida);
        saida.AddComponent<T>();
        Jogador();
        Host.Run(1);
        return CenaAtiva;
    }

    // Aperta e solta a tecla num frame.
    protected static void Aperta(KeyCode tecla) {
        Host.Press(tecla);
        Host.Run(1);
        Host.Release(tecla);
    }

    protected static void Perto(Vector3 esperado, Vector3 real) {
        Assert.Equal(esperado.x, real.x, 3);
        Assert.Equal(esperado.y, real.y, 3);
        Assert.Equal(esperado.z, real.z, 3);
    }

    protected static string CenaAtiva => SceneManager.GetActiveScene().name;
}
