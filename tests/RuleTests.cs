/*
 * Checks the rules under the features one at a time, mostly by setting GamePlay statics or
 * GameControl's private fields directly, stepping single frames and reading the results through
 * GameFixture's reflection helpers. Tests that need play start from ToPlay, so each one begins
 * from a reset intro. The high-score and collision tests call the game's classes directly instead.
 * These tests run in the Game collection on the shared game, one at a time, alongside
 * FeatureTests.
 */
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace IronCore_XBOX360.Tests
{
    /// <summary>The rules and branches that the game's features rest on.</summary>
    [Collection("Game")]
    public class RuleTests
    {
        readonly GameFixture fixture;
        readonly TestGame game;

        public RuleTests(GameFixture fixture)
        {
            this.fixture = fixture;
            game = fixture.Game;
        }

        /// <summary>
        /// Saves one score into the table held by the game's HighScoreScreen and returns that
        /// table. LoadContent is called first, so each save starts from the loaded rows 5000, 400,
        /// 300, 200, 100 and not from the previous save's result.
        /// </summary>
        HighScoreScreen.HighScoreData SaveWithScore(int score, int rank)
        {
            HighScoreScreen screen = GameFixture.Get<HighScoreScreen>(fixture.Control, "highScoreScreen");
            screen.LoadContent(game);
            GamePlay.CurrentScore = score;
            GamePlay.CurrentRank = rank;
            // Three kills is what the new row must record, as Kills[0] shows below.
            GamePlay.CurrentKillCount = 3;
            screen.SaveHighScore();
            return GameFixture.Get<HighScoreScreen.HighScoreData>(screen, "data");
        }

        [Fact]
        public void HighScores_InsertWhereTheScoreBeatsARow()
        {
            // 6000 beats every row, so it goes first, the old rows move down one and the last row
            // drops off.
            HighScoreScreen.HighScoreData top = SaveWithScore(6000, 5);
            Assert.Equal(new[] { 6000, 5000, 400, 300, 200 }, top.Score);
            Assert.Equal(new[] { "Player 1", "Kestrel", "Talon", "Vega", "Corvin" }, top.PlayerName);
            Assert.Equal("Star Corporal", top.Rank[0]);
            Assert.Equal(3, top.Kills[0]);

            // 250 beats 200 but not 300, so it becomes row four.
            HighScoreScreen.HighScoreData middle = SaveWithScore(250, 13);
            Assert.Equal(new[] { 5000, 400, 300, 250, 200 }, middle.Score);
            Assert.Equal("Master Star General", middle.Rank[3]);

            // A tie goes below the row it equals.
            HighScoreScreen.HighScoreData tie = SaveWithScore(400, 1);
            Assert.Equal(new[] { 5000, 400, 400, 300, 200 }, tie.Score);
            Assert.Equal("Talon", tie.PlayerName[1]);
            Assert.Equal("Player 1", tie.PlayerName[2]);

            // 100 equals the last row, and a tie goes below, so it falls off the table and no
            // Player 1 row appears.
            HighScoreScreen.HighScoreData below = SaveWithScore(100, 1);
            Assert.Equal(new[] { 5000, 400, 300, 200, 100 }, below.Score);
            Assert.DoesNotContain("Player 1", below.PlayerName);
        }

        [Fact]
        public void Collision_RectanglesAreCentredOnThePosition_AndEdgesThatOnlyTouchDoNotHit()
        {
            // A 21 by 23 box at (100, 100) starts at (90, 89): 100 - 10 and 100 - 11, half of each
            // size rounded down.
            GameObject a = new GameObject(null, new Vector2(100, 100), Vector2.Zero, new Point(21, 23), Color.White);
            Assert.Equal(new Rectangle(90, 89, 21, 23), a.CollisionRect);

            // At X 120 the second box spans 110 to 131, against the first box's 90 to 111, so one
            // column overlaps. At X 121 it starts at 111, where the first box ends, so the edges
            // only touch.
            GameObject overlapping = new GameObject(null, new Vector2(120, 100), Vector2.Zero, new Point(21, 23), Color.White);
            GameObject touching = new GameObject(null, new Vector2(121, 100), Vector2.Zero, new Point(21, 23), Color.White);
            Assert.True(GamePlay.CheckCollision(a, overlapping));
            Assert.False(GamePlay.CheckCollision(a, touching));
        }

        [Fact]
        public void Ladders_ExperienceGivesRankAndEnemyTypes_StreakGivesTheMultiplier()
        {
            // RankBeforeFirstFrame was read before the game ran any frame, so it shows that rank 1
            // is where the static starts.
            Assert.Equal(1, fixture.RankBeforeFirstFrame);
            fixture.ToPlay();
            // Each pair is an experience value and the rank that one frame must give it. The
            // values sit on both sides of each step, so a threshold that is off by one fails.
            int[,] ranks = { { 0, 1 }, { 499, 1 }, { 500, 2 }, { 7999, 9 }, { 8000, 10 }, { 24999, 12 }, { 25000, 13 } };
            for (int i = 0; i < ranks.GetLength(0); i++)
            {
                GamePlay.CurrentExp = ranks[i, 0];
                game.Step(16);
                Assert.Equal(ranks[i, 1], GamePlay.CurrentRank);
            }
            // At rank 13 every enemy type has joined; back at rank 1 only E1 and E2 spawn.
            EnemyShip[] e7 = GameFixture.Get<EnemyShip[]>(fixture.Control, "E7Array");
            Assert.Contains(e7, e => e.alive);
            // ToPlay brings play back to rank 1, and five frames give the game a chance to spawn
            // before E3 is checked.
            fixture.ToPlay();
            game.Step(16, 5);
            Assert.DoesNotContain(GameFixture.Get<EnemyShip[]>(fixture.Control, "E3Array"), e => e.alive);

            // Each pair is a streak and the multiplier it must give: 1 below 10, 2 from 10, 3 from
            // 25, 4 from 35, 5 from 45 up to 49, then 10 at 50.
            int[,] multipliers = { { 9, 1 }, { 10, 2 }, { 24, 2 }, { 25, 3 }, { 35, 4 }, { 45, 5 }, { 49, 5 }, { 50, 10 } };
            for (int i = 0; i < multipliers.GetLength(0); i++)
            {
                GamePlay.CurrentStreak = multipliers[i, 0];
                game.Step(16);
                Assert.Equal(multipliers[i, 1], GameFixture.Get<int>(fixture.Control, "scoreMultiplier"));
            }
        }

        [Fact]
        public void Elements_StayOnScreenAfterSpawning_AndAreCollected()
        {
            fixture.ToPlay();
            GameControl control = fixture.Control;
            PlayerShip player = GameFixture.Get<PlayerShip>(control, "Player");
            string[] lists = { "BeList", "FeList", "TiList" };
            string list = null;
            // Elements spawn at random, so the spawn is called until one of the three lists gains
            // an entry, for up to 100000 tries.
            for (int i = 0; i < 100000 && list == null; i++)
            {
                control.SpawnRandomElement();
                list = lists.FirstOrDefault(name => GameFixture.Get<System.Collections.IList>(control, name).Count > 0);
            }
            Assert.NotNull(list);
            System.Collections.IList elements = GameFixture.Get<System.Collections.IList>(control, list);
            PowerUp element = (PowerUp)elements[0];

            // Hull 50 leaves room for a repair to show. After one frame away from the player, the
            // element must still be the same object, not removed.
            GamePlay.CurrentHullPts = 50;
            game.Step(16);
            Assert.Same(element, elements[0]);

            // Placing the element on the player makes the next frame collect it.
            element.position = player.position;
            game.Step(16);
            Assert.Empty(elements);
            // Each kind raises its own count by one or two and has its own effect: Be adds 2 to
            // the 100 maximum hull, Fe adds 1, and Ti repairs 1 hull point.
            if (list == "BeList")
            {
                Assert.InRange(GamePlay.CurrentBe, 1, 2);
                Assert.Equal(102, GamePlay.CurrentMaxHullPts);
            }
            else if (list == "FeList")
            {
                Assert.InRange(GamePlay.CurrentFe, 1, 2);
                Assert.Equal(101, GamePlay.CurrentMaxHullPts);
            }
            else
            {
                Assert.InRange(GamePlay.CurrentTi, 1, 2);
                Assert.Equal(51, GamePlay.CurrentHullPts);
            }
        }

        [Fact]
        public void PowerUps_AddTheirPoints_BlueRefillsTheShieldToFull_AndEachWeaponCostsOnePoint()
        {
            fixture.ToPlay();
            GameControl control = fixture.Control;
            PlayerShip player = GameFixture.Get<PlayerShip>(control, "Player");
            foreach (string spawn in new[] { "SpawnBlue", "SpawnRed", "SpawnGreen" })
            {
                // The three power-up spawners are private, so they are invoked by reflection, all
                // at the player's position so that the next frame collects them.
                typeof(GameControl).GetMethod(spawn, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(control, new object[] { player.position });
            }
            // Shield 99 shows that blue refills the shield to 100 and does not just add one point.
            GamePlay.CurrentShieldPts = 99;
            game.Step(16);
            Assert.Equal(100, GamePlay.CurrentShieldPts);
            Assert.Equal(new[] { 1, 1, 1 }, new[] { GamePlay.CurrentBluePts, GamePlay.CurrentRedPts, GamePlay.CurrentGreenPts });

            // X, B and A between them fire the three weapons, one point each: five blue, five red
            // and one green shot make 11 shots counted.
            int fired = GamePlay.CurrentShotsFired;
            fixture.Press(Keys.X);
            fixture.Press(Keys.B);
            fixture.Press(Keys.Space);
            Assert.Equal(new[] { 0, 0, 0 }, new[] { GamePlay.CurrentBluePts, GamePlay.CurrentRedPts, GamePlay.CurrentGreenPts });
            Assert.Equal(fired + 11, GamePlay.CurrentShotsFired);
            Assert.Equal(5, player.blueArray.Count(b => b.alive));
            Assert.Equal(5, player.redArray.Count(b => b.alive));
            Assert.Equal(1, player.greenArray.Count(b => b.alive));

            // With no points left the weapons do not fire.
            fixture.Press(Keys.X);
            Assert.Equal(fired + 11, GamePlay.CurrentShotsFired);
        }

        [Fact]
        public void Bosses_AppearByRank_AndLeaveABlastWhenTheyDie()
        {
            fixture.ToPlay();
            // Experience 500 is rank 2, where boss 1 can appear but boss 2 must not.
            GamePlay.CurrentExp = 500;
            Boss1 boss = SpawnBoss1();
            Assert.False(GameFixture.Get<bool>(fixture.Control, "boss2Created"));

            // The entry is a steady drop of 2 a frame down to Y 200.
            while (boss.position.Y < 200)
            {
                Assert.Equal(new Vector2(0, 2), boss.speed);
                // The shield is kept full so that the player survives the boss's entry.
                GamePlay.CurrentShieldPts = 100;
                game.Step(16);
            }

            // A laser kills it while a blue shot overlaps it too: the kill is counted once.
            PlayerShip player = GameFixture.Get<PlayerShip>(fixture.Control, "Player");
            // Both shots stand still on the boss, so they hit it in the same frame.
            foreach (P1Bullet shot in new[] { player.laserArray[0], player.blueArray[0] })
            {
                shot.alive = true;
                shot.position = boss.position;
                shot.speed = Vector2.Zero;
            }
            boss.Health = 1;
            int kills = GamePlay.CurrentKillCount;
            game.Step(16);
            Assert.False(boss.alive);
            Assert.Equal(kills + 1, GamePlay.CurrentKillCount);

            // This second boss starts at health 0 with no shot fired. Its death alone must set
            // Bomb, clear boss1Created and count one kill.
            boss = SpawnBoss1();
            kills = GamePlay.CurrentKillCount;
            boss.Health = 0;
            game.Step(16);
            Assert.True(GameFixture.Get<bool>(fixture.Control, "Bomb"));
            Assert.False(boss.alive);
            Assert.False(GameFixture.Get<bool>(fixture.Control, "boss1Created"));
            Assert.Equal(kills + 1, GamePlay.CurrentKillCount);
        }

        /// <summary>
        /// Steps frames, keeping the shield full, until GameControl marks boss 1 as created, for at
        /// most 40000 frames, and then returns the boss object.
        /// </summary>
        Boss1 SpawnBoss1()
        {
            for (int i = 0; i < 40000 && !GameFixture.Get<bool>(fixture.Control, "boss1Created"); i++)
            {
                GamePlay.CurrentShieldPts = 100;
                game.Step(16);
            }
            Assert.True(GameFixture.Get<bool>(fixture.Control, "boss1Created"));
            return GameFixture.Get<Boss1>(fixture.Control, "boss1");
        }
    }
}
