/*
 * An enemy that starts not alive, with 15 health, a score value of 10 and its health-bar texture
 * loaded. Its position and speed come from one set of random draws, and StartPos and StartSpeed
 * come from a second, separate set, so the two pairs usually differ.
 */
namespace IronCore_XBOX360
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    class EnemyShip : GameObject
    {
        public Texture2D enemyHPBar;
        public int MaxHealth;
        public float rotation;
        public int Health { get; set; }
        public int Score { get; set; }
        public float drawLayer;
        public int laserDamage;
        public int fireRate;
        public bool alive;

        public Vector2 StartPos;
        public Vector2 StartSpeed;
   

        public EnemyShip(Game Game)
        {
            enemyHPBar = Game.Content.Load<Texture2D>("HudMenu/redbar");
            this.Health = 15;
            this.Score = 10;
            this.rotation = 0.0f;
            this.drawLayer = 1.0f;
            this.fireRate = 1;
            // A Y of -10 puts the ship just above the top edge, with X drawn between 150 and 1130.
            position = new Vector2(GamePlay.Random.Next(150, 1130), -10);
            speed = new Vector2(GamePlay.Random.Next(-3, 3), GamePlay.Random.Next(1, 3));
            StartPos = new Vector2(GamePlay.Random.Next(150, 1130), -10);
            StartSpeed = new Vector2(GamePlay.Random.Next(-3, 3), GamePlay.Random.Next(1, 3));
            this.alive = false;

        }

    }
}
