using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Tutorial: Player3, dialogueSystem e textoNarrativa.
public class TutorialTests : Cena {
    [Fact]
    public void TextoNarrativa_PainelPrendeOPlayerEExitOSolta() {
        var player = Objeto("Player", 0, 0, "Player");
        player.AddComponent<Animator>();
        Colisor(player);
        var p3 = player.AddComponent<Player3>();
        p3.velocidade = 3;
        var painel = Objeto("narrativa");
        painel.SetActive(false);
        var livro = Objeto("livro", 5, 0);
        Colisor(livro, 0.5f, true);
        var texto = livro.AddComponent<textoNarrativa>();
        texto.narrativa = painel;
        texto.player = player;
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

        texto.Direita();
        Assert.Equal(texto.pag3, texto.narrativa1.text);
        Assert.Equal(texto.pag4, texto.narrativa2.text);
        texto.Esquerda();
        Assert.Equal("pagina 1", texto.narrativa1.text);
        Assert.Equal("pagina 2", texto.narrativa2.text);

        texto.Exit();
        Host.Run(5);
        Assert.False(painel.activeSelf);
        Assert.Equal(3, p3.velocidade);
    }
}
