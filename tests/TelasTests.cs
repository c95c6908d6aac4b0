/*
 * Each test attaches a screen component to an object from the Cena base, drives keys, clicks or
 * host steps, and checks the active scene or component state.
 */
using UnityEngine;
using Xunit;

// Telas de início e de fim: StartGame, SkipTutorial, SoundOnOff e GameOver.
public class TelasTests : Cena {
    [Fact]
    public void StartGame_EspacoCarregaTutorial() {
        Objeto("Inicio").AddComponent<StartGame>();
        Aperta(KeyCode.Space);
        Assert.Equal("Tutorial", CenaAtiva);
    }

    [Fact]
    public void SkipTutorial_CarregaFase1Parte1() {
        Objeto("botao").AddComponent<SkipTutorial>().Skip();
        Assert.Equal("Fase1_parte1", CenaAtiva);
    }

    [Fact]
    public void SoundOnOff_CliqueAlternaMudoETextura() {
        var botao = Objeto("som");
        var audio = botao.AddComponent<AudioSource>();
        var textura = botao.AddComponent<GUITexture>();
        var som = botao.AddComponent<SoundOnOff>();
        // ativo starts true, so the first click is expected to mute the audio and the second to
        // unmute it.
        som.ativo = true;
        som.musicOn = new Texture2D();
        som.musicOff = new Texture2D();
        Host.Run(1);

        botao.SendMessage("OnMouseDown");
        Host.Run(1);
        Assert.True(audio.mute);
        Assert.Same(som.musicOff, textura.texture);

        botao.SendMessage("OnMouseDown");
        Host.Run(1);
        Assert.False(audio.mute);
        Assert.Same(som.musicOn, textura.texture);
    }

    [Fact]
    public void GameOver_EsmaeceVoltaEEspacoVaiParaOInicio() {
        var tela = Objeto("GameOver");
        var canvas = tela.AddComponent<CanvasGroup>();
        var fim = tela.AddComponent<GameOver>();
        Host.Run(1);
        Assert.Equal(1, canvas.alpha);
        Host.Run(1);
        // Alpha drops from 1 to 0.9 in one step, which is 0.1 per step, so twelve more steps pass
        // the nine needed to reach zero.
        Assert.Equal(0.9f, canvas.alpha, 3);
        Host.Run(12);
        Assert.True(canvas.alpha <= 0);

        // Setting FadeOut reverses the fade, and 13 steps leave room for the rise of 0.1 per step
        // back to 1.
        fim.FadeOut = true;
        Host.Run(13);
        Assert.True(canvas.alpha >= 1);

        Aperta(KeyCode.Space);
        Assert.Equal("CenaInicial", CenaAtiva);
    }
}
