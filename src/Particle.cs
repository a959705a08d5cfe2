using System;
using Microsoft.Xna.Framework;

namespace IronCore_XBOX360
{
    /// <summary>
    /// The Paticle class contains both properties and actions for a generic particle
    /// </summary>
    public class Particle
    {
        public Vector2 Position;             
        public Vector2 Velocity;
        public Vector2 Acceleration;

        public float Lifetime { get { return lifetime; } set { lifetime = value; } }
        public float TimeSinceStart { get { return timeSinceStart; } set { timeSinceStart = value; } }
        public float Scale { get { return scale; } set { scale = value; } }
        public float Rotation { get { return rotation; } set { rotation = value; } }
        public float RotationSpeed { get { return rotationSpeed; } set { rotationSpeed = value; } }

        /// <summary>
        /// This is how long the particle should live for, in seconds.        
        /// </summary>
        float lifetime;

        /// <summary>
        /// Tracks how long the particle has been active.
        /// </summary>
        float timeSinceStart;

        /// <summary>
        /// The actual scale that is applied to the particle drawing.
        /// Currently this is a single constant value applied equally to all dimensions.
        /// </summary>
        float scale;

        /// <summary>
        /// The angle to rotate the particle about its center
        /// </summary>
        float rotation;

        /// <summary>
        /// Tracks the rotation speed of the particle
        /// </summary>
        float rotationSpeed;

        /// <summary>
        /// Gets a boolean value that indicates whether the particle is active.
        /// A particle is active if it has been drawn, and its lifetime has not expired.
        /// </summary>
        public bool Active
        {
            // A lifetime of zero or less makes the particle inactive at once.
            get { return TimeSinceStart < Lifetime; }
        }

        /// <summary>
        /// Rotation is not passed in; it is randomised on every Initialize, so reused particles
        /// don't keep their old angle.
        /// </summary>
        public void Initialize(Vector2 position, Vector2 velocity, Vector2 acceleration,
                               float lifetime, float scale, float rotationSpeed)
        {
            Position = position;
            Velocity = velocity;
            Acceleration = acceleration;
            Lifetime = lifetime;
            Scale = scale;
            RotationSpeed = rotationSpeed;

            // reset the tracking variables for a new set of particles 
            TimeSinceStart = 0.0f;

            // give it a random rotation value between 0 and 2PI        
            Rotation = GamePlay.RandomBetween(0.0f, (float)Math.PI * 2.0f);

        }

        /// <summary>
        /// Updates the Position and TimeSinceStart of the particle.
        /// This method assumes that it is being called once per frame, and
        /// that the elapsed time since last frame is stored in the dt parameter.
        /// </summary>
        /// <param name="dt">Time passed since last update, in seconds(float).</param>
        public void Update(float dt)
        {
            // First we update the Velocity of the particle using acceleration,
            // Then we update the Position accordingly.        
            Velocity += Acceleration * dt;
            // Velocity is updated before position, so acceleration already affects this frame's
            // step. For example, v 100, a -1000, dt 0.01 gives v 90 and a move of 0.9.
            Position += Velocity * dt;

            // update the tracking variables    
            Rotation += RotationSpeed * dt;
            // Time advances by dt, so Active turns false after about Lifetime / dt updates. For
            // example, 0.1 / (1/60) is about 6 frames.
            TimeSinceStart += dt;

        }
    }
}
