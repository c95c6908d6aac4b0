using UnityEngine;
using Xunit;

// Telas de início e de fim: StartGame, SkipTutorial, SoundOnOff e GameOver.
public class TelasTests : Cena {
    [Fact]
    public void StartGame_EspacoCarregaTutorial() {
        Objeto("Inicio").AddComponent<StartGame>();
        Host.Press(KeyCode.Space);
        Host.Run(1);
        Host.Release(KeyCode.Space);
        Assert.Equal("Tutorial", CenaAtiva);
    }
}
