/*
 * Checks the upper level's scripts in the same way. Each test builds only the objects a script
 * needs, often hidden ones it is expected to show. It runs frames, then asserts what became
 * active, what left the scene and which scene is active. Escondido makes inactive targets. Gatilho
 * puts a trigger at the origin, where Jogador places the player by default, so the two circles
 * overlap on the next frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Fase 2, a de cima: Player2, Galhos, ArmController, RakeArm, Rake1, Rake2, TheRakeHands,
// Transition, WakeRake, tochaPlayer e Vencer.
public class Fase2Tests : Cena {
    static GameObject Escondido(string nome) {
        var objeto = Objeto(nome);
        objeto.SetActive(false);
        return objeto;
    }

    // Um trigger onde o player está.
    static GameObject Gatilho(string nome, string tag = "Untagged") {
        var objeto = Objeto(nome, 0, 0, tag);
        Colisor(objeto, 0.5f, true);
        return objeto;
    }

    [Fact]
    public void Player2_FogoAcendeAVaretaPorUns10sERakeCarregaGameOver() {
        var jogador = Jogador();
        jogador.AddComponent<Animator>();
        var player = jogador.AddComponent<Player2>();
        player.vareta = Escondido("vareta");
        player.particle = Escondido("particle");
        player.luz = Escondido("luz");
        Host.Run(1);
        Gatilho("fogo", "Fire");
        // Not lit 10 frames (0.2 s) after the fire appears but lit after 20 (0.4 s), so the
        // lighting falls in between.
        Host.Run(10);
        Assert.False(player.vareta.activeSelf);
        Host.Run(10);
        Assert.True(player.vareta.activeSelf && player.particle.activeSelf && player.luz.activeSelf);
        // Still lit 495 frames (9.9 s) after the fire appears and off after 555 (11.1 s), which
        // brackets the roughly 10 s of the test name.
        Host.Run(475);
        Assert.True(player.vareta.activeSelf);
        Host.Run(60);
        Assert.False(player.vareta.activeSelf || player.particle.activeSelf || player.luz.activeSelf);
        // tocar o fogo de novo, depois que a vareta apagou, acende ela outra vez
        Gatilho("fogo", "Fire");
        Host.Run(30);
        Assert.True(player.vareta.activeSelf);

        Gatilho("rake", "Rake");
        Host.Run(1);
        Assert.Equal("GameOver", CenaAtiva);
    }

    [Fact]
    public void Galhos_CaemQuandoOPlayerEntraESomemEm5s() {
        var galhos = Escondido("galhos");
        // tronco is a trigger at the origin, and Jogador's player lands on it, so the galhos show
        // in the first frame.
        Gatilho("tronco").AddComponent<Galhos>().galhos = galhos;
        Jogador();
        Host.Run(1);
        Assert.True(galhos.activeSelf);
        // The galhos are expected shown 4.8 s after the contact and gone by 5.2 s.
        Host.Run(240);
        Assert.True(galhos.activeSelf);
        Host.Run(20);
        Assert.False(galhos.activeSelf);
    }

    [Fact]
    public void ArmController_CriaNMais1BracosEmSequencia() {
        var arm = Objeto("arm");
        var controle = Objeto("ArmController").AddComponent<ArmController>();
        controle.arm = arm;
        controle.nMin = 2;
        controle.nMax = 5;
        controle.xMin = 1;
        controle.xMax = 2;
        controle.yMin = -1;
        controle.yMax = 1;
        Host.Run(1);
        // GetRootGameObjects here lists every object of the scene, so the copies are the objects
        // named arm other than the original.
        var copias = SceneManager.GetActiveScene().GetRootGameObjects().Where(o => o.name == "arm" && o != arm).ToList();
        // n is expected from nMin up to one below nMax, with one copy more than n.
        Assert.InRange(controle.n, 2, 4);
        Assert.Equal(controle.n + 1, copias.Count);
        // Each copy must lie 1 to 2 to the right of the one before, the first counted from x -6.
        float x = -6;
        foreach (var copia in copias) {
            Assert.InRange(copia.transform.position.x - x, 1, 2);
            Assert.InRange(copia.transform.position.y, -1, 1);
            x = copia.transform.position.x;
        }
    }

    [Fact]
    public void RakeArm_SobeEDesceEntreOsLimites() {
        var braco = Objeto("braco").AddComponent<RakeArm>();
        braco.velocity = 2;
        braco.hightMax = 1;
        braco.hightMin = -1;
        var alturas = new System.Collections.Generic.List<float>();
        // 150 frames are 3 s. At 2 units a second, one pass over the 2 units between the limits
        // takes 1 s, so down, up and down again fit.
        for (int i = 0; i < 150; i++) {
            Host.Run(1);
            alturas.Add(braco.transform.position.y);
        }
        // The 0.05 margin allows one frame's step of 2 × 0.02 = 0.04 past a limit.
        Assert.All(alturas, y => Assert.InRange(y, -1.05f, 1.05f));
        int baixo = alturas.FindIndex(y => y <= -1);
        int alto = alturas.FindIndex(baixo, y => y >= 1);
        Assert.True(baixo >= 0 && alto > baixo);
        Assert.True(alturas.FindIndex(alto, y => y <= -1) > alto);
    }

    [Fact]
    public void Rake1_PersegueDePertoESomeDeLongeMostrandoOsOlhos() {
        var jogador = Jogador(5, 0);
        var rake = Objeto("Rake").AddComponent<Rake1>();
        rake.player = jogador.transform;
        rake.velocidade = 1;
        rake.transition = Objeto("Transition");
        rake.eyes = Escondido("eyes");
        // Speed 1 for 10 frames gives 0.2 toward the player at x 5.
        Host.Run(10);
        Assert.Equal(0.2f, rake.transform.position.x, 3);

        jogador.transform.position = new Vector3(20, 0, 0);
        // Destroy takes effect at the end of this same frame, and Find skips objects that have
        // left the scene, so one frame is enough to see both gone.
        Host.Run(1);
        Assert.Null(GameObject.Find("Rake"));
        Assert.Null(GameObject.Find("Transition"));
        Assert.True(rake.eyes.activeSelf);
    }

    [Fact]
    public void Rake2_SomeEm7sSeOPlayerAindaEstaPerto() {
        var jogador = Jogador();
        var rake = Objeto("Rake", 3, 0).AddComponent<Rake2>();
        rake.player = jogador;
        rake.range = 5;
        // With range 5, the player starts 3 away, then stays 6 away for 8 s, and the Rake must
        // still be there.
        Host.Run(150);
        jogador.transform.position = new Vector3(-3, 0, 0);
        Host.Run(400);
        Assert.NotNull(GameObject.Find("Rake"));

        // Back within range, the Rake is still present 6.8 s later and gone by 7.1 s. So the count
        // runs from the return and does not include the first 3 s near.
        jogador.transform.position = new Vector3(0, 0, 0);
        Host.Run(340);
        Assert.NotNull(GameObject.Find("Rake"));
        Host.Run(15);
        Assert.Null(GameObject.Find("Rake"));
    }

    [Fact]
    public void TheRakeHandsETransition_MaosAparecemDepoisORakeAsTira() {
        var maos = Escondido("maos");
        // TheRakeHands and the player both sit at the origin, so the hands show in the first
        // frame.
        Gatilho("TheRakeHands").AddComponent<TheRakeHands>().rakeHands = maos.transform;
        // The Transition trigger is 10 away, far beyond the 1 needed for contact, until the player
        // is moved onto it.
        var transicao = Objeto("Transition", 10, 0);
        Colisor(transicao, 0.5f, true);
        var transition = transicao.AddComponent<Transition>();
        transition.rake = Escondido("rake");
        var jogador = Jogador();
        Host.Run(1);
        Assert.True(maos.activeSelf);
        Assert.NotNull(GameObject.Find("TheRakeHands"));

        jogador.transform.position = new Vector3(10, 0, 0);
        Host.Run(1);
        Assert.True(transition.rake.activeSelf);
        Assert.Null(GameObject.Find("TheRakeHands"));
    }

    [Fact]
    public void WakeRake_RakeApareceQuandoOPlayerChegaEm45_9() {
        var jogador = Jogador(45.8f, 0);
        var acorda = Objeto("WakeRake").AddComponent<WakeRake>();
        acorda.player = jogador.transform;
        acorda.rake = Escondido("rake").transform;
        // 45.8 leaves the rake hidden and 45.9 shows it, so the threshold lies between them.
        Host.Run(5);
        Assert.False(acorda.rake.gameObject.activeSelf);
        jogador.transform.position = new Vector3(45.9f, 0, 0);
        Host.Run(1);
        Assert.True(acorda.rake.gameObject.activeSelf);
    }

    [Fact]
    public void TochaPlayer_SegueOPlayerDoLadoParaOndeOlha() {
        var jogador = Jogador(2, 3);
        var tocha = Objeto("tocha").AddComponent<tochaPlayer>();
        tocha.player = jogador.transform;
        tocha.offset = new Vector3(0, 0.5f, -1);
        // Facing the default way, the torch is expected 1.3 left of player plus offset. Turned
        // 180° about y, it is expected 1.3 right. z stays at the offset's -1.
        Host.Run(2);
        Perto(new Vector3(0.7f, 3.5f, -1), tocha.transform.position);
        jogador.transform.position = new Vector3(5, 1, 0);
        jogador.transform.rotation = new Quaternion(0, 1, 0, 0);
        Host.Run(2);
        Perto(new Vector3(6.3f, 1.5f, -1), tocha.transform.position);
    }

    [Fact]
    public void Vencer_ContatoDoPlayerCarregaVencer() {
        // This is the same solid contact as in TransiFase's test, on the first frame.
        Assert.Equal("Vencer", CenaDepoisDoContato<Vencer>());
    }
}
