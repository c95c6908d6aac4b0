/*
 * Checks the lower level's scripts by building each object in code, running fixed 0.02 s frames
 * through Host and then asserting positions, active flags and the active scene. The helpers build
 * the player with its stone, atract, hand and vareta, and an Enemy aimed at a given player. Each
 * test starts from the empty scene that Cena loads. Frame counts turn into time at 50 frames a
 * second. Contacts come from overlapping circles, so distances are weighed against the sum of the
 * two radii.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Fase 1, a de baixo: Player, Enemy, EnemyDog, Tocha, TochaFase1, CameraPlayer e TransiFase.
public class Fase1Tests : Cena {
    // O player como a cena o monta: a pedra, o atract, a mão e a vareta.
    static Player Player() {
        var jogador = Jogador();
        jogador.AddComponent<Animator>();
        var player = jogador.AddComponent<Player>();
        player.velocidade = 2;
        player.pedra = Objeto("pedra");
        player.pedra.AddComponent<Rigidbody2D>();
        player.pedra.SetActive(false);
        player.atract = Objeto("atract", 0, 0, "Atract");
        // atract is an inactive trigger of radius 2, so once shown it overlaps any default circle
        // whose centre is within 2.5 of it.
        Colisor(player.atract, 2, true);
        player.atract.SetActive(false);
        // The hand sits at (0.3, 0.2), and the stone is expected to be there just after the throw.
        player.holdPosition = Objeto("mao", 0.3f, 0.2f).transform;
        player.vareta = Objeto("vareta");
        player.vareta.SetActive(false);
        return player;
    }

    static Enemy Enemy(GameObject jogador, float x, float y) {
        var objeto = Objeto("Enemy", x, y);
        objeto.AddComponent<Animator>();
        Colisor(objeto);
        var enemy = objeto.AddComponent<Enemy>();
        enemy.player = jogador;
        // One unit a second is 0.02 per frame, which the staircase test counts in.
        enemy.velocity = 1;
        return enemy;
    }

    /// <summary>
    /// The implicit cast drops z, so equality checks compare x and y only.
    /// </summary>
    static Vector2 Posicao(GameObject objeto) => objeto.transform.position;

    [Fact]
    public void Player_JogaAPedraViraAtractEFogoERakeAgem() {
        var player = Player();
        Aperta(KeyCode.Space);
        Host.Run(5);
        Assert.True(player.pedra.activeSelf);
        Assert.True(Vector2.Distance(Posicao(player.pedra), player.holdPosition.position) < 0.01f);

        // 70 more frames are 1.4 s. By then the stone is expected off, and the atract is expected
        // where the stone stopped.
        Host.Run(70);
        Assert.False(player.pedra.activeSelf);
        Assert.True(player.atract.activeSelf);
        Assert.Equal(Posicao(player.pedra), Posicao(player.atract));
        Assert.True(Vector2.Distance(Posicao(player.atract), player.holdPosition.position) > 0.5f);

        Host.Run(250);
        Assert.False(player.atract.activeSelf);

        // The fire trigger sits on the player at the origin. Their distance of 0 is under 0.5 +
        // 0.5, so Enter fires in the next frame.
        Colisor(Objeto("fogo", 0, 0, "Fire"), 0.5f, true);
        Host.Run(1);
        Assert.True(player.vareta.activeSelf);
        Colisor(Objeto("olhos", 0, 0, "Rake"), 0.5f, true);
        Host.Run(1);
        Assert.Equal("GameOver", CenaAtiva);

        // Loaded outside a frame, the scene switches at once and its objects leave it. Skip is
        // then called straight on the script.
        SceneManager.LoadScene("Fase1");
        player.Skip();
        Assert.Equal("Fase2", CenaAtiva);
    }

    [Fact]
    public void Player_DirecaoDoArremessoVemDeOndeOlha() {
        var player = Player();
        var corpo = player.pedra.GetComponent<Rigidbody2D>();
        // Each entry gives a facing key, the expected x and y signs of the throw and the expected
        // gravityScale. DownArrow expects no sideways speed and a gravityScale of -1.
        foreach (var (tecla, sinalX, sinalY) in new[] { (KeyCode.LeftArrow, -1, 1), (KeyCode.RightArrow, 1, 1), (KeyCode.DownArrow, 0, -1) }) {
            Aperta(tecla);
            Aperta(KeyCode.Space);
            Host.Run(5);
            Assert.Equal(sinalX, System.Math.Sign(corpo.velocity.x));
            Assert.Equal(sinalY, System.Math.Sign(corpo.velocity.y));
            Assert.Equal(sinalY, corpo.gravityScale);
        }
    }

    [Fact]
    public void Enemy_FicaSegueAtractEPegaOPlayer() {
        var jogador = Jogador();
        var enemy = Enemy(jogador, 4, 3);
        enemy.range = 3;
        // The player is 5 away, beyond range 3, so the Enemy must not move.
        Host.Run(10);
        Assert.Equal(new Vector2(4, 3), Posicao(enemy.gameObject));

        // From (4,3) to (6,5) is about 2.83, under 3 + 0.5, so the Enemy's circle is inside the
        // atract. At 1 unit a second it needs about 142 of these 300 frames.
        Colisor(Objeto("atract", 6, 5, "Atract"), 3, true);
        Host.Run(300);
        Assert.Equal(new Vector2(6, 5), Posicao(enemy.gameObject));

        // The player is now about 2.24 from the Enemy, inside range 3. Contact needs a distance
        // under 1, so about 1.24 must be closed in 3 s.
        jogador.transform.position = new Vector3(5, 3, 0);
        Host.Run(150);
        Assert.Equal("GameOver", CenaAtiva);
    }

    [Fact]
    public void Enemy_PersegueEmEscada() {
        var enemy = Enemy(Jogador(3, 3), 0, 0);
        enemy.range = 10;
        // 50 frames at 1 unit a second move one unit. The Enemy goes up to y 1, then across to x
        // 1, then up to y 2, one axis at a time.
        Host.Run(50);
        Assert.Equal(0, enemy.transform.position.x);
        Assert.Equal(1, enemy.transform.position.y, 3);
        Host.Run(50);
        Assert.Equal(1, enemy.transform.position.x, 3);
        Assert.Equal(1, enemy.transform.position.y, 3);
        Host.Run(50);
        Assert.Equal(1, enemy.transform.position.x, 3);
        Assert.Equal(2, enemy.transform.position.y, 3);
    }

    [Fact]
    public void EnemyDog_FicaSegueAtractEPegaOPlayerSoEmX() {
        var jogador = Jogador();
        var cachorro = Objeto("EnemyDog", 5, 0);
        cachorro.AddComponent<Animator>();
        Colisor(cachorro);
        var dog = cachorro.AddComponent<EnemyDog>();
        dog.player = jogador.transform;
        dog.velocidade = 2;
        // The player is 5 away, so the dog is expected to stay put.
        Host.Run(10);
        Assert.Equal(5, cachorro.transform.position.x);

        // The dog's circle is 1.5 from the atract, inside 2 + 0.5. At speed 2 it needs 0.75 s of
        // the 2 s run.
        Colisor(Objeto("atract", 3.5f, 0, "Atract"), 2, true);
        Host.Run(100);
        Assert.Equal(3.5f, cachorro.transform.position.x, 1);

        // Contact needs a distance under 1. With y held at 0, the dog must come within about 0.87
        // of x 1.
        jogador.transform.position = new Vector3(1, 0.5f, 0);
        Host.Run(100);
        Assert.Equal(0, cachorro.transform.position.y);
        Assert.Equal("GameOver", CenaAtiva);
    }

    [Fact]
    public void Tocha_LuzDiminuiEApagaEm07() {
        var tocha = Objeto("tocha");
        var script = tocha.AddComponent<Tocha>();
        script.luz = tocha.AddComponent<Light>();
        script.tocha = tocha;
        Host.Run(1);
        // 2.499 after one frame means 0.001 a frame. After 1701 frames the range is about 0.799,
        // and it reaches 0.7 at frame 1800, inside the next 200.
        Assert.Equal(2.499f, script.luz.range, 4);
        Host.Run(1700);
        Assert.True(tocha.activeSelf);
        Assert.InRange(script.luz.range, 0.7f, 0.9f);
        Host.Run(200);
        Assert.False(tocha.activeSelf);
        Assert.Equal(2.5f, script.luz.range);
    }

    [Fact]
    public void TochaFase1_SegueOPlayerDoLadoParaOndeOlha() {
        var jogador = Jogador(2, 3);
        var tocha = Objeto("tocha").AddComponent<TochaFase1>();
        tocha.player = jogador.transform;
        tocha.offset = new Vector3(0, 0.5f, 0);
        // With the default rotation the torch is expected 0.3 left of player plus offset, with z
        // -0.9. Turned 180° about y by (0,1,0,0), it is expected 0.3 right, with z -0.1.
        Host.Run(2);
        Perto(new Vector3(1.7f, 3.5f, -0.9f), tocha.transform.position);
        jogador.transform.position = new Vector3(5, 1, 0);
        jogador.transform.rotation = new Quaternion(0, 1, 0, 0);
        Host.Run(2);
        Perto(new Vector3(5.3f, 1.5f, -0.1f), tocha.transform.position);
    }

    [Fact]
    public void CameraPlayer_SegueOPlayerComOOffset() {
        var jogador = Jogador(2, 3);
        var camera = Objeto("camera").AddComponent<CameraPlayer>();
        camera.player = jogador.transform;
        camera.offset = new Vector3(1, 0.5f, -10);
        Host.Run(1);
        jogador.transform.position = new Vector3(5, 1, 0);
        Host.Run(1);
        // The expected value is (5,1,0) plus the offset (1,0.5,-10).
        Perto(new Vector3(6, 1.5f, -10), camera.transform.position);
    }

    [Fact]
    public void TransiFase_ContatoDoPlayerCarregaFase2() {
        // CenaDepoisDoContato places a solid circle 0.5 from the player. That is under the 1 of
        // both radii, so a collision, not a trigger, happens in the first frame.
        Assert.Equal("Fase2", CenaDepoisDoContato<TransiFase>());
    }
}
