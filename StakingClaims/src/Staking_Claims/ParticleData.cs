/*
 * Holds the state of one particle: its kind, birth time and lifespan, positions and motion
 * vectors, scale and colours, a tick counter, owner, start delay, optional nested sub-particles
 * and an alive flag, all as public fields.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using DraviRia.Utils;

namespace Staking_Claims
{
    public struct ParticleData
    {
        public enum type
        {
            /// <summary>
            /// Only gold is pinned to 0, so the others take 1 to 4 in the order listed.
            /// </summary>
            gold = 0,
            smoke,
            goldSubParticles,
            goldSparkles,
            firework,
        }
        public type Type;
        public float BirthTime;
        public float MaxAge;
        public Vector2 OriginalPosition;
        public Vector2 lerpPosition;
        public Vector2 Acceleration;
        public Vector2 Direction;
        public Vector2 Position;
        public float Scaling;
        public Color ModColor;
        public Color startColor;
        public float tick;

        public int owner;
        public float startDelay;
        public ParticleData[] subParticles;

        public bool alive;
    }
}
