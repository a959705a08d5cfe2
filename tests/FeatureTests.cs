/*
 * Drives the shared TestGame through each screen by holding keys, which GamePad turns into player
 * one's pad, stepping game time by hand and reading private fields by reflection through
 * GameFixture.Get. Each test starts from a fixture helper (ToIntro, ToMainMenu or ToPlay), because
 * the game keeps its state in statics that carry over from one test to the next. Tests that change
 * shared state outside the game's own return path, such as the exit flag, the menu delay state or
 * trial mode, put it back before they end. The Game collection runs these tests one at a time,
 * alongside RuleTests, on the same game.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace IronCore_XBOX360.Tests
{
    /// <summary>One short test for each thing the game offers, through the real Game1.</summary>
    [Collection("Game")]
    public class FeatureTests
    {
        readonly GameFixture fixture;
        readonly TestGame game;

        /// <summary>
        /// xUnit passes in the one GameFixture shared by the Game collection, so every test here
        /// works on the same game.
        /// </summary>
        public FeatureTests(GameFixture fixture)
        {
            this.fixture = fixture;
            game = fixture.Game;
        }

        [Fact]
        public void Start_ShowsBothIntrosForThreeSecondsThenTheMainMenu_WithLoopingMusic()
        {
            fixture.ToIntro();
            // DrawFrame's pixel array and the y * 1280 + x indexing in the effects test both
            // assume this 1280 by 720 back buffer.
            Assert.Equal(new Point(1280, 720), new Point(game.GraphicsDevice.PresentationParameters.BackBufferWidth, game.GraphicsDevice.PresentationParameters.BackBufferHeight));
            // Game time moves only through Step, so 2900 ms and then 100 ms pin the change to the
            // 3000 ms mark: still Intro1 at 2900, Intro2 at 3000. The second intro is timed the
            // same way from its own start.
            game.Step(2900);
            Assert.Equal(GameControl.Screen.Intro1, GameControl.currScreen);
            game.Step(100);
            Assert.Equal(GameControl.Screen.Intro2, GameControl.currScreen);
            game.Step(2900);
            Assert.Equal(GameControl.Screen.Intro2, GameControl.currScreen);
            game.Step(100);
            Assert.Equal(GameControl.Screen.MainMenu, GameControl.currScreen);

            // trackCue is a private field of GameControl, so it is read by reflection.
            Cue music = GameFixture.Get<Cue>(fixture.Control, "trackCue");
            Assert.Equal("BgMusic", music.Name);
            Assert.True(music.IsPlaying);
            // The cue's wave lasts one second; once it stops a new cue is fetched and played.
            System.Threading.Thread.Sleep(1500);
            // FrameworkDispatcher.Update in Step frees the stopped cue, and the two frames give
            // the game's update a chance to start another. That cue must be a different, playing
            // object.
            game.Step(16, 2);
            Cue next = GameFixture.Get<Cue>(fixture.Control, "trackCue");
            Assert.NotSame(music, next);
            Assert.True(next.IsPlaying);
        }

        [Fact]
        public void MainMenu_StartSetsPlayerOne_PlayActsAfterHalfASecond()
        {
            fixture.ToMainMenu();
            // The Start press in ToMainMenu sets the player index, and pad one becomes logical
            // player one.
            Assert.True(GamePlay.IndexSet);
            Assert.Equal(PlayerIndex.One, LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));

            // Space is read as the A button. 400 ms of holding is not yet enough, while 300 ms
            // more takes it past half a second, so Play must act between 400 and 700 ms of
            // holding.
            fixture.Hold(100, 4, Keys.Space);
            Assert.Equal(GameControl.Screen.MainMenu, GameControl.currScreen);
            fixture.Hold(100, 3, Keys.Space);
            Assert.Equal(GameControl.Screen.LoadScreen, GameControl.currScreen);
        }

        [Fact]
        public void MainMenu_QuitExitsTheGame()
        {
            fixture.ToMainMenu();
            // Down moves the selection to Quit.
            fixture.Press(Keys.Down);
            fixture.Hold(100, 7, Keys.Space);
            // One more full frame lets the quit request go through; TestGame.OnExiting records it
            // and cancels the close.
            game.RunOneFrame();
            Assert.True(game.ExitRequested);
            // Both resets undo state that the quit leaves behind, so later tests do not start from
            // a game that is already exiting.
            game.ExitRequested = false;
            MainMenu.currentDelayState2 = MainMenu.delayState2.delayNull;
        }

        [Fact]
        public void ControlsScreen_AFreshAStartsPlay()
        {
            fixture.ToMainMenu();
            // Holding A for 700 ms chooses Play, which leads to LoadScreen, the controls screen.
            fixture.Hold(100, 7, Keys.Space);
            Assert.Equal(GameControl.Screen.LoadScreen, GameControl.currScreen);
            // A still held from the menu does not count.
            fixture.Hold(16, 3, Keys.Space);
            Assert.Equal(GameControl.Screen.LoadScreen, GameControl.currScreen);
            // Press first steps a frame with nothing held, so this A counts as a new press.
            fixture.Press(Keys.Space);
            Assert.Equal(GameControl.Screen.InGame, GameControl.currScreen);
        }

        [Fact]
        public void Play_MovingAndFiringKillsEnemiesForScoreAndExperience()
        {
            fixture.ToPlay();
            PlayerShip player = GameFixture.Get<PlayerShip>(fixture.Control, "Player");
            // Ten frames of Left must leave the ship left of X 640, the middle of the 1280-wide
            // screen.
            fixture.Hold(16, 10, Keys.Left);
            Assert.True(player.position.X < 640);

            // Sweeps right and left in stretches of 200 frames. It holds Left Ctrl (the right
            // trigger, the laser) only on even frames, so the trigger is released between shots.
            // It stops at three kills, at game over or after 6000 frames.
            for (int frame = 0; frame < 6000 && GamePlay.CurrentKillCount < 3 && !GamePlay.GameOver; frame++)
            {
                Keys move = (frame / 200) % 2 == 0 ? Keys.Right : Keys.Left;
                if (frame % 2 == 0)
                    fixture.Hold(16, 1, Keys.LeftControl, move);
                else
                    fixture.Hold(16, 1, move);
            }

            Assert.True(GamePlay.CurrentKillCount >= 1, "no enemy killed");
            Assert.True(GamePlay.CurrentScore > 0);
            Assert.True(GamePlay.CurrentExp > 0);
            Assert.True(GamePlay.CurrentShotsFired > 0);
            Assert.True(GamePlay.CurrentShotsHit > 0);

            // Two lasers on one ship in the same frame: the first kills it, the second passes it by.
            fixture.Control.QueueAll();
            EnemyShip[] ships = GameFixture.Get<EnemyShip[]>(fixture.Control, "E2Array");
            EnemyShip ship = ships[0];
            // The ship and both lasers are placed and stopped by hand, so a single Step decides
            // the outcome. Health 1 dies to the first laser, and only one kill may be counted.
            ship.alive = true;
            ship.Health = 1;
            ship.position = new Vector2(640, 300);
            ship.speed = Vector2.Zero;
            foreach (P1Bullet laser in player.laserArray.Take(2))
            {
                laser.alive = true;
                laser.position = ship.position;
                laser.speed = Vector2.Zero;
            }
            int kills = GamePlay.CurrentKillCount;
            game.Step(16);
            Assert.False(ship.alive);
            Assert.Equal(kills + 1, GamePlay.CurrentKillCount);

            // Dead ships and bullets stand in their free queues once, however long they stay dead.
            game.Step(16, 20);
            // A free queue longer than its array would mean that an object was queued more than
            // once.
            Assert.True(GameFixture.Get<Queue<EnemyShip>>(fixture.Control, "freeE2").Count <= ships.Length);
            Assert.True(GameFixture.Get<Queue<Bullet>>(fixture.Control, "freeE2Bullets").Count <= GameFixture.Get<Bullet[]>(fixture.Control, "E2Bullets").Length);
        }

        [Fact]
        public void Pause_ResumePlaysOn_QuitReturnsToTheIntroReset()
        {
            fixture.ToPlay();
            // Enter is Start, which pauses the game; Left and then a held A pick Resume.
            fixture.Press(Keys.Enter);
            Assert.True(GamePlay.GamePaused);
            fixture.Press(Keys.Left);
            fixture.Hold(100, 7, Keys.Space);
            Assert.False(GamePlay.GamePaused);
            game.Step(16);
            Assert.Equal(GameControl.Screen.InGame, GameControl.currScreen);

            // A non-zero score is set so that the check after Quit shows that the reset happened.
            GamePlay.CurrentScore = 1234;
            fixture.Press(Keys.Enter);
            Assert.True(GamePlay.GamePaused);
            // Right and then a held A pick Quit, which goes back to Intro1 with the pause, the
            // score and the player index cleared.
            fixture.Press(Keys.Right);
            fixture.Hold(100, 7, Keys.Space);
            Assert.Equal(GameControl.Screen.Intro1, GameControl.currScreen);
            Assert.False(GamePlay.GamePaused);
            Assert.Equal(0, GamePlay.CurrentScore);
            Assert.False(GamePlay.IndexSet);
        }

        [Fact]
        public void GameOver_ShowsTheHighScoreTableWithTheNewScore_ThenAFreshIntro()
        {
            fixture.ToPlay();
            // A hull below zero must end the game within two frames. Score 350 and 7 kills are
            // what the new high-score row must show.
            GamePlay.CurrentScore = 350;
            GamePlay.CurrentKillCount = 7;
            GamePlay.CurrentHullPts = -1;
            game.Step(16, 2);
            Assert.True(GamePlay.GameOver);

            fixture.Press(Keys.Space);
            Assert.True(GamePlay.ShowHighScores);
            HighScoreScreen.HighScoreData data = GameFixture.Get<HighScoreScreen.HighScoreData>(
                GameFixture.Get<HighScoreScreen>(fixture.Control, "highScoreScreen"), "data");
            // 350 goes into the third row, between 400 and 300, and pushes the lowest row out of
            // the table.
            Assert.Equal(new[] { 5000, 400, 350, 300, 200 }, data.Score);
            Assert.Equal("Player 1", data.PlayerName[2]);
            Assert.Equal(7, data.Kills[2]);
            Assert.Equal("Star Private ", data.Rank[2]);

            // A press soon after the table appears does not leave it; after 5000 ms a press goes
            // back to a reset intro.
            fixture.Press(Keys.Space);
            Assert.True(GamePlay.ShowHighScores);
            game.Step(5000);
            fixture.Press(Keys.Space);
            Assert.Equal(GameControl.Screen.Intro1, GameControl.currScreen);
            Assert.False(GamePlay.GameOver);
            Assert.Equal(100, GamePlay.CurrentHullPts);
            Assert.Equal(0, GamePlay.CurrentScore);
        }

        [Fact]
        public void Trial_TwoMinutesOfPlayEndTheTrial_AndAExits()
        {
            fixture.ToPlay();
            // Trial mode is on only inside this try. The finally block turns it off, restores the
            // 120000 ms trialTime counter and clears TrialComplete, so later tests are not cut
            // short.
            Guide.IsTrialMode = true;
            try
            {
                // 60000 + 59000 = 119000 ms, which is short of two minutes. The next 1000 ms
                // reaches 120000, and one more frame lets the game mark the trial complete.
                game.Step(60000);
                game.Step(59000);
                Assert.False(GamePlay.TrialComplete);
                game.Step(1000);
                game.Step(16);
                Assert.True(GamePlay.TrialComplete);
                Assert.True(GamePlay.GameOver);
                // In a finished trial, A exits the game instead of opening the high scores.
                fixture.Press(Keys.Space);
                game.RunOneFrame();
                Assert.True(game.ExitRequested);
                Assert.False(GamePlay.ShowHighScores);
            }
            finally
            {
                Guide.IsTrialMode = false;
                GameFixture.Set(fixture.Control, "trialTime", 120000.0);
                GamePlay.TrialComplete = false;
                fixture.ToIntro();
            }
        }

        [Fact]
        public void Effects_BurstsSpreadOutwards_AndTheBloomDrawsTheFrameWithAGlow()
        {
            ParticleSys particles = GameControl.particleSys;
            // Explosion particles come from a fixed pool, so FreeParticleCount must drop when
            // AddParticles takes some of them.
            int free = particles.Explosion.FreeParticleCount;
            particles.Explosion.AddParticles(new Vector2(640, 360));
            Assert.True(particles.Explosion.FreeParticleCount < free);
            Particle[] pool = GameFixture.Get<Particle[]>(particles.Explosion, "particles");
            List<Particle> live = pool.Where(p => p.Active).ToList();
            // Live velocities on both sides of each axis show that the burst heads in every
            // direction, not one way.
            Assert.Contains(live, p => p.Velocity.Y < 0);
            Assert.Contains(live, p => p.Velocity.Y > 0);
            Assert.Contains(live, p => p.Velocity.X < 0);
            Assert.Contains(live, p => p.Velocity.X > 0);

            // Intro 1: a steel-blue picture from (320,180) to (960,540) on black.
            fixture.ToIntro();
            // DrawFrame calls BeginDraw and then Draw, so the bloom sends the scene through its
            // targets before the back buffer is read.
            Color[] frame = game.DrawFrame();
            // Pixels are stored row by row, so (x, y) is at y * 1280 + x; the centre is row 360,
            // column 640.
            Color centre = frame[360 * 1280 + 640];
            Assert.True(centre.B > 150, "the scene did not reach the back buffer");
            // Row 174 is six pixels above the picture's top edge at 180, so any blue there can
            // only come from the blurred glow spreading out.
            Assert.True(frame[174 * 1280 + 640].B > 0, "no glow outside the picture");
            // The corner at (20, 20) is far from the picture and must stay black.
            Assert.Equal(0, frame[20 * 1280 + 20].B);
        }
    }
}
