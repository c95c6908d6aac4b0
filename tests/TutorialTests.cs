/*
 * Tests Player3 movement and animation, the dialogueSystem stops along the player's path, and the
 * textoNarrativa page panel, measuring distance with the step size seen in the first test.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Tutorial: Player3, dialogueSystem e textoNarrativa.
public class TutorialTests : Cena {
    static Player3 Player3(GameObject jogador, float velocidade) {
        jogador.AddComponent<Animator>();
        var p3 = jogador.AddComponent<Player3>();
        p3.velocidade = velocidade;
        return p3;
    }

    [Fact]
    public void Player3_AndaViraAnimaEEscrivaCarregaFase1() {
        var jogador = Jogador();
        var p3 = Player3(jogador, 2);
        var anim = jogador.GetComponent<Animator>();

        Host.Press(KeyCode.D);
        Host.Run(10);
        // Speed 2 over 10 steps gives 0.4, so each step moves 0.02 per unit of velocidade; a
        // localScale.x of -0.6 marks facing right.
        Assert.Equal(0.4f, jogador.transform.position.x, 3);
        Assert.Equal(-0.6f, jogador.transform.localScale.x);
        Assert.True(anim.GetBool("moveLados"));
        Host.Release(KeyCode.D);
        Host.Run(1);
        Assert.False(anim.GetBool("moveLados"));

        Host.Press(KeyCode.DownArrow);
        Host.Run(10);
        Assert.Equal(-0.4f, jogador.transform.position.y, 3);
        Assert.True(anim.GetBool("moveDown"));
        Host.Release(KeyCode.DownArrow);
        Host.Run(1);
        Assert.False(anim.GetBool("moveDown"));

        // Escriva is placed where the player now stands, at (0.4, -0.4), so touching it loads
        // Fase1.
        Colisor(Objeto("Escriva", 0.4f, -0.4f, "Escriva"));
        Host.Run(1);
        Assert.Equal("Fase1", CenaAtiva);

        // Reloading Tutorial first shows that Skip on its own, not the earlier collision, leads to
        // Fase1.
        SceneManager.LoadScene("Tutorial");
        p3.Skip();
        Assert.Equal("Fase1", CenaAtiva);
    }

    [Fact]
    public void Player3_AndaEmUmEixoPorVez() {
        var jogador = Jogador();
        Player3(jogador, 2);
        Host.Press(KeyCode.RightArrow);
        Host.Press(KeyCode.UpArrow);
        Host.Run(5);
        // With both keys held, only the horizontal axis moves: y stays 0, and after releasing
        // right, five steps at 0.04 each move y to 0.2.
        Assert.Equal(0, jogador.transform.position.y);
        Host.Release(KeyCode.RightArrow);
        Host.Run(5);
        Host.Release(KeyCode.UpArrow);
        Assert.Equal(0.2f, jogador.transform.position.x, 3);
        Assert.Equal(0.2f, jogador.transform.position.y, 3);
    }

    [Fact]
    public void DialogueSystem_FalasEPassosAteSoltarOPlayer() {
        var jogador = Jogador(0, -3);
        var p3 = Player3(jogador, 3);
        var painel = Objeto("canvas");
        var dialogo = Objeto("dialogo").AddComponent<dialogueSystem>();
        dialogo.talk = painel.AddComponent<Text>();
        dialogo.player = jogador;
        dialogo.canvas = painel;
        Host.Run(1);
        // The first conversation freezes the player from the first step by setting velocidade to
        // 0.
        Assert.Equal(0, p3.velocidade);
        var fala = dialogo.talk.text;
        Assert.NotNull(fala);
        Aperta(KeyCode.Space);
        Assert.NotEqual(fala, dialogo.talk.text);

        Aperta(KeyCode.Space);
        Aperta(KeyCode.Space);
        Assert.False(painel.activeSelf);
        Assert.Equal(3, p3.velocidade);
        Aperta(KeyCode.Space); // ignorado com o painel escondido
        Assert.Equal(3, dialogo.numberTalk);

        Host.Press(KeyCode.UpArrow);
        Host.Run(40);
        Assert.True(painel.activeSelf);
        Assert.Equal(0, p3.velocidade);
        // From y -3 at 0.06 per step, 40 steps would reach -0.6, so ending between -1.6 and -1.5
        // shows a second conversation stopped the player.
        Assert.InRange(jogador.transform.position.y, -1.6f, -1.5f);

        fala = dialogo.talk.text;
        Aperta(KeyCode.Space);
        Assert.NotEqual(fala, dialogo.talk.text);
        Aperta(KeyCode.Space);
        Assert.False(painel.activeSelf);
        // 120 steps would carry the player well past 4, so ending between 4 and 4.1 marks a third
        // stop.
        Host.Run(120);
        Assert.True(painel.activeSelf);
        Assert.InRange(jogador.transform.position.y, 4f, 4.1f);

        Aperta(KeyCode.Space);
        Aperta(KeyCode.Space);
        Host.Run(10);
        Host.Release(KeyCode.UpArrow);
        Assert.False(painel.activeSelf);
        Assert.Equal(3, p3.velocidade);
        // With UpArrow still held, ten steps of 0.06 from about 4 pass 4.3, showing movement
        // resumes after the last talk.
        Assert.True(jogador.transform.position.y > 4.3f);
    }

    [Fact]
    public void TextoNarrativa_PainelPrendeOPlayerEExitOSolta() {
        var p3 = Player3(Jogador(), 3);
        var painel = Objeto("narrativa");
        painel.SetActive(false);
        var livro = Objeto("livro", 5, 0);
        // The book starts at x 5, away from the player at the origin, so the panel stays hidden
        // until the book moves to x 0.5.
        Colisor(livro, 0.5f, true);
        var texto = livro.AddComponent<textoNarrativa>();
        texto.narrativa = painel;
        texto.player = p3.gameObject;
        texto.narrativa1 = livro.AddComponent<Text>();
        texto.narrativa1.text = "pagina 1";
        texto.narrativa2 = Objeto("texto2").AddComponent<Text>();
        texto.narrativa2.text = "pagina 2";
        Host.Run(2);
        Assert.False(painel.activeSelf);

        livro.transform.position = new Vector3(0.5f, 0, 0);
        Host.Run(5);
        Assert.True(painel.activeSelf);
        Assert.Equal(0, p3.velocidade);

        // Direita shows pages three and four, and Esquerda restores the first two page texts.
        texto.Direita();
        Assert.Equal(texto.pag3, texto.narrativa1.text);
        Assert.Equal(texto.pag4, texto.narrativa2.text);
        texto.Esquerda();
        Assert.Equal("pagina 1", texto.narrativa1.text);
        Assert.Equal("pagina 2", texto.narrativa2.text);

        // Exit hides the panel and gives the player back velocidade 3.
        texto.Exit();
        Host.Run(5);
        Assert.False(painel.activeSelf);
        Assert.Equal(3, p3.velocidade);
    }
}
