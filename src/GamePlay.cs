/*
 * Holds the game's shared state as static fields behind plain properties: flow flags, score and
 * experience, Be, Fe and Ti totals, colour points, hull and shield points, shot and kill counts,
 * and menu flags. Because the class is static, all code reads and writes the same values until
 * something sets them again; Game1.Update, for one, sets GameOver from here once a trial is
 * complete. It also supplies one shared random generator, a float range helper, an elliptical
 * motion helper driven by total game time, and a rectangle collision test.
 */
using System;
using Microsoft.Xna.Framework;

namespace IronCore_XBOX360
{
    static class GamePlay
    {
        #region Variable Declaration

        /// <summary>
        /// The setters only store values, so keeping these flags consistent with one another is up
        /// to the callers.
        /// </summary>
        static bool gameStarted = false;
        static bool returnToMainMenu = false;

        /// <summary>
        /// A single generator, exposed through Random and used by RandomBetween, so all callers
        /// draw from one sequence.
        /// </summary>
        static Random random = new Random();

        static bool shieldAlive = true;
        static bool playerAlive = true;
        static bool gamePaused = false;
        static bool gameOver = false;

        static int currStreak = 0;
        static int currentScore = 0;
        
        static int currentExp = 0;
        /// <summary>
        /// The rank starts at 1, as ResetData sets it for every later game.
        /// </summary>
        static int currentRank = 1;

        static int currentBe = 0;
        static int currentFe = 0;            
        static int currentTi = 0;

        static int currentBluePts = 0;
        static int currentRedPts = 0;
        static int currentGreenPts = 0;

        static int currentMaxHullPts = 100;
        /// <summary>
        /// Static field initializers run in declaration order, so this reads currentMaxHullPts
        /// after it is set to 100; placed above that line it would start at 0.
        /// </summary>
        static int currentHullPts = CurrentMaxHullPts;
        static int currentShieldPts = 100;

        static int currentShotsFired = 0;
        static int currentShotsHit = 0;
        static int currentKillCount = 0;

        static bool loadComplete = true;
        static bool trialComplete = false;
        static bool showScores = false;
        static bool indexSet = false;
        #endregion

        #region Start and Return Functions

        public static bool GameStarted
        {
            get { return gameStarted; }
            set { gameStarted = value; }
        }

        public static bool ReturnToMainMenu
        {
            get { return returnToMainMenu; }
            set { returnToMainMenu = value; }
        }

        /// <summary>
        /// Integer draws such as Next(1, 3) exclude the upper bound and return 1 or 2.
        /// </summary>
        public static Random Random
        {
            get { return random; }
        }

        /// <summary>
        /// Returns a value in [min, max), since NextDouble is below 1: with min 0 and max 2π the
        /// result never reaches 2π.
        /// </summary>
        public static float RandomBetween(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
        #endregion

        #region Alive Checkers

        public static bool ShieldAlive
        {
            get { return shieldAlive; }
            set { shieldAlive = value; }
        }

        public static bool PlayerAlive
        {
            get { return playerAlive; }
            set { playerAlive = value; }
        }

        public static bool GamePaused
        {
            get { return gamePaused; }
            set { gamePaused = value; }
        }

        public static bool GameOver
        {
            get { return gameOver; }
            set { gameOver = value; }
        }
        #endregion

        #region End Game Helpers

        public static int CurrentStreak
        {
            get { return currStreak; }
            set { currStreak = value; }
        }

        public static int CurrentScore
        {
            get { return currentScore; }
            set { currentScore = value; }
        }

        /// <summary>
        /// Like the other Add methods, this adds without limits: a negative value subtracts, and
        /// nothing keeps the total at or above zero.
        /// </summary>
        public static void AddScore(int score)
        {
            currentScore += score;
        }

        public static int CurrentExp
        {
            get { return currentExp; }
            set { currentExp = value; }
        }

        public static void AddExp(int exp)
        {
            currentExp += exp;
        }

        public static int CurrentRank
        {
            get { return currentRank; }
            set { currentRank = value; }
        }

        public static int CurrentBe
        {
            get { return currentBe; }
            set { currentBe = value; }
        }
        public static void AddBeryllium(int value)
        {
            currentBe += value;
        }

        public static int CurrentFe
        {
            get { return currentFe; }
            set { currentFe = value; }
        }
        public static void AddIron(int value)
        {
            currentFe += value;
        }

        public static int CurrentTi
        {
            get { return currentTi; }
            set { currentTi = value; }
        }
        public static void AddTitanium(int value)
        {
            currentTi += value;
        }

        public static int CurrentBluePts
        {
            get { return currentBluePts; }
            set { currentBluePts = value; }
        }

        public static void AddBluePts(int value)
        {
            currentBluePts += value;
        }

        public static int CurrentRedPts
        {
            get { return currentRedPts; }
            set { currentRedPts = value; }
        }

        public static void AddRedPts(int value)
        {
            currentRedPts += value;
        }

        public static int CurrentGreenPts
        {
            get { return currentGreenPts; }
            set { currentGreenPts = value; }
        }

        public static void AddGreenPts(int value)
        {
            currentGreenPts += value;
        }

        /// <summary>
        /// Changing the maximum leaves currentHullPts as it is, so raising it from 100 to 120 adds
        /// no hull.
        /// </summary>
        public static int CurrentMaxHullPts
        {
            get { return currentMaxHullPts; }
            set { currentMaxHullPts = value; }
        }

        public static void AddMaxHullPts(int value)
        {
            currentMaxHullPts += value;
        }

        public static int CurrentHullPts
        {
            get { return currentHullPts; }
            set { currentHullPts = value; }
        }

        /// <summary>
        /// Hull is not capped here: 90 plus 20 gives 110 even with a maximum of 100.
        /// </summary>
        public static void AddHullPts(int value)
        {
            currentHullPts += value;
        }

        public static int CurrentShieldPts
        {
            get { return currentShieldPts; }
            set { currentShieldPts = value; }
        }

        public static void AddShieldPts(int value)
        {
            currentShieldPts += value;
        }

        public static int CurrentShotsFired
        {
            get { return currentShotsFired; }
            set { currentShotsFired = value; }
        }

        public static void AddShotsFired(int value)
        {
            currentShotsFired += value;
        }

        public static int CurrentShotsHit
        {
            get { return currentShotsHit; }
            set { currentShotsHit = value; }
        }

        public static void AddShotsHit(int value)
        {
            currentShotsHit += value;
        }

        public static int CurrentKillCount
        {
            get { return currentKillCount; }
            set { currentKillCount = value; }
        }

        public static void AddKillCount(int value)
        {
            currentKillCount += value;
        }
        #endregion

        #region Functions for Main Menu

        public static bool LoadComplete
        {
            get { return loadComplete; }
            set { loadComplete = value; }
        }
        public static bool TrialComplete
        {
            get { return trialComplete; }
            set { trialComplete = value; }
        }

        public static bool ShowHighScores
        {
            get { return showScores; }
            set { showScores = value; }
        }

        public static bool IndexSet
        {
            get { return indexSet; }
            set { indexSet = value; }
        }
        #endregion

        #region Move DIrection
        /// <summary>
        /// This function utilizes trigonometry to move a GameObject in a circular motion.
        /// </summary>
        /// <param name="speed"> Speed of the movement </param>
        public static Vector2 MoveInCircle(GameTime gameTime, float speed)
        {
            // Uses total game time rather than elapsed time, so the result depends only on the
            // clock: speed 2 at 0.785 seconds gives about 1.57 radians and a vector near (0, 1).
            double time = gameTime.TotalGameTime.TotalSeconds * speed;

            // Halving the cosine traces an ellipse twice as tall as it is wide, with x in [-0.5,
            // 0.5] and y in [-1, 1]; the result is a point on that ellipse, not a screen position.
            float x = (float)Math.Cos(time) / 2.0f;
            float y = (float)Math.Sin(time);

            return new Vector2(x, y);
        }
        #endregion

        #region Check Collision
        public static bool CheckCollision(GameObject object1, GameObject object2)
        {
            // Overlap is tested only between the two CollisionRect rectangles, so the result
            // depends on how each GameObject builds its rectangle.
            if (object1.CollisionRect.Intersects(object2.CollisionRect))
                return true;
            else
                return false;
        }
        #endregion

    }
}
