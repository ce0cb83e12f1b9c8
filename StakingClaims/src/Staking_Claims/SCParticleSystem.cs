/*
 * Pools up to 500 short-lived sprite particles (smoke, fireworks, gold sparkles and flying gold),
 * each slot with up to five dust sub-particles, and moves, fades and draws them over game time.
 * loadContent, which calls Init, must run first, because Init allocates the slot array and every
 * slot's sub-particle array. After that, createEffect fills the first dead slot, UpdateParticles
 * advances each live slot once per frame, and Draw renders them in three sprite batches. Smoke,
 * sparkle and firework motion is computed from age since birth. Gold instead accumulates a tick
 * from frame time and, on arrival, credits a coin to its owning player.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace Staking_Claims
{
    public static class SCParticleSystem
    {
        /// <summary>
        /// Fixed-size slot pool: a slot is free when alive is false, and each slot keeps its own
        /// sub-particle array across reuse. It is null until Init runs.
        /// </summary>
        public static ParticleData[] particleList;
        /// <summary>
        /// Multiplier on a firework's life fraction when setting its scale; at 1 a firework grows
        /// from 0 to full size over its life.
        /// </summary>
        private static float fireworkScaleFactor = 1f;
        /// <summary>
        /// All five textures stay null until loadContent runs, and Draw uses them unchecked.
        /// </summary>
        private static Texture2D explosionTex = null;
        private static Texture2D goldTex = null;
        private static Texture2D goldDustTex = null;
        private static Texture2D goldSparkleTex = null;
        private static Texture2D fireworkTex = null;
        /// <summary>
        /// Fraction of a gold particle's flight covered per second once its delay has passed; 0.5
        /// makes every flight last about two seconds.
        /// </summary>
        private static float m_tickSpeed = 0.5f;

        /// <summary>
        /// One shared source for spread distances, angles, colours and dust spawning.
        /// </summary>
        private static Random randomizer = new Random();

        /// <summary>
        /// Forwards everything to AddParticle. Which arguments matter depends on p_type: smoke
        /// ignores the lerp position, owner and delay, and gold uses size only as its drawing
        /// scale.
        /// </summary>
        public static void createEffect(Vector2 Pos, float size, float maxAge, GameTime gameTime, ParticleData.type p_type, Vector2 p_lerpPos, int p_owner, float p_delay)
        {
            AddParticle(Pos, size, maxAge, gameTime, p_type, p_lerpPos, p_owner, p_delay);
        }

        public static void Init()
        {
            // Five hundred slots, each with five sub-particle entries; AddParticle reuses these
            // arrays instead of allocating, so calling Init again discards every live particle.
            particleList = new ParticleData[500];
            for (int i = 0; i < particleList.Length; i++)
            {
                particleList[i].alive = false;
                particleList[i].subParticles = new ParticleData[5];
                for (int j = 0; j < particleList[i].subParticles.Length; j++)
                {
                    particleList[i].subParticles[j].alive = false;
                }
            }
        }

        /// <summary>
        /// Kills every particle and sub-particle but keeps the arrays, so unlike Init it allocates
        /// nothing; it needs Init to have run.
        /// </summary>
        public static void reset()
        {
            for (int i = 0; i < particleList.Length; i++)
            {
                particleList[i].alive = false;
                for (int j = 0; j < particleList[i].subParticles.Length; j++)
                {
                    particleList[i].subParticles[j].alive = false;
                }
            }
        }

        /// <summary>
        /// True while any gold particle is alive, including one still waiting out its start delay
        /// and not yet drawn.
        /// </summary>
        public static bool GoldInSystem()
        {
            for (int i = 0; i < particleList.Length; i++)
            {
                if (particleList[i].alive && particleList[i].Type == ParticleData.type.gold)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Builds one dust particle bursting from p_pos and stores it in the first dead entry of
        /// p_list; when every entry is alive the new particle is dropped. The array is returned so
        /// the caller can write it back into its particle.
        /// </summary>
        private static ParticleData[] AddSubParticleToList(ParticleData[] p_list, Vector2 p_pos, float p_explosionSize, float p_maxAge, GameTime p_gameTime, ParticleData.type p_type)
        {
            ParticleData newParticle = new ParticleData();
            newParticle.Type = p_type;
            newParticle.OriginalPosition = p_pos;
            newParticle.Position = newParticle.OriginalPosition;
            newParticle.BirthTime = (float)p_gameTime.TotalGameTime.TotalMilliseconds;
            newParticle.MaxAge = p_maxAge;
            newParticle.Scaling = 0.05f;
            newParticle.ModColor = Color.White;
            // Half the dust starts gold and half white.
            if (randomizer.NextDouble() > 0.5)
            {
                newParticle.startColor = Color.Gold;
            }
            else
            {
                newParticle.startColor = Color.White;
            }
            // Random distance up to p_explosionSize at a random whole-degree angle. Direction is
            // twice that offset and Acceleration its negative, so with the linear motion in
            // updateSubParticles a distance of 10 gives a Direction 20 long and a final position
            // 0.5·(−20)+20 = 10 from the origin.
            float particleDistance = ((float)randomizer.NextDouble() * p_explosionSize);
            Vector2 displacement = new Vector2(particleDistance, 0);
            float angle = MathHelper.ToRadians(randomizer.Next(360));
            displacement = Vector2.Transform(displacement, Matrix.CreateRotationZ(angle));
            newParticle.Direction = displacement * 2.0f;
            newParticle.Acceleration = -newParticle.Direction;
            newParticle.alive = true;
            for (int i = 0; i < p_list.Length; i++)
            {
                if (!p_list[i].alive)
                {
                    p_list[i] = newParticle;
                    break;
                }
            }
            return p_list;
        }

        /// <summary>
        /// For gold particles only: with 50% chance per call, spawns one dust particle at the
        /// current position. Its size is 20 to 24 and its lifetime 500 to 799 ms, because
        /// Random.Next excludes the upper bound.
        /// </summary>
        private static ParticleData createSubParticles(ParticleData p_particle, GameTime p_gameTime)
        {
            if (p_particle.Type == ParticleData.type.gold && p_particle.subParticles.Length > 0)
            {
                if (randomizer.NextDouble() > 0.5)
                {
                    p_particle.subParticles = AddSubParticleToList(p_particle.subParticles, p_particle.Position, randomizer.Next(20, 25), randomizer.Next(500, 800), p_gameTime, ParticleData.type.goldSubParticles);
                }
            }

            return p_particle;
        }

        /// <summary>
        /// Spawns new dust first, then ages each live sub-particle from its own birth time, moving
        /// and fading it. The particle is returned with its updated array for the caller to store.
        /// </summary>
        private static ParticleData updateSubParticles(ParticleData p_particle, GameTime p_gameTime)
        {
            p_particle = createSubParticles(p_particle, p_gameTime);
            if (p_particle.subParticles.Length > 0)
            {
                float now = (float)p_gameTime.TotalGameTime.TotalMilliseconds;
                ParticleData valuesAtBirth = new ParticleData();
                for (int i = 0; i < p_particle.subParticles.Length; i++)
                {
                    if (p_particle.subParticles[i].alive)
                    {
                        valuesAtBirth = p_particle.subParticles[i];
                        float relativeTime = now - valuesAtBirth.BirthTime;
                        // An expired entry is marked dead and the loop stops there, so entries
                        // after it are next updated on a later frame.
                        if (relativeTime > valuesAtBirth.MaxAge)
                        {
                            p_particle.subParticles[i].alive = false;
                            break;
                        }
                        float remPercentF = relativeTime / valuesAtBirth.MaxAge;
                        // This is linear in the life fraction t: since Acceleration is −Direction,
                        // it reduces to OriginalPosition + 0.5·Direction·t, a steady drift
                        // outward.
                        valuesAtBirth.Position = (0.5f * valuesAtBirth.Acceleration * remPercentF) + (valuesAtBirth.Direction * remPercentF) + valuesAtBirth.OriginalPosition;
                        float remPercent = 1 - remPercentF;
                        // The colour is premultiplied, so it fades together with alpha.
                        valuesAtBirth.ModColor = valuesAtBirth.startColor * remPercent;
                        // Alpha is overwritten after the colour is scaled. At t = 0.25 the RGB
                        // channels are 75% of startColor, and A is 255 − 63.75, stored as 191.
                        valuesAtBirth.ModColor.A = (byte)(255f - (255f * remPercentF));
                        p_particle.subParticles[i] = valuesAtBirth;
                    }
                }
            }
            return p_particle;
        }
        /// <summary>
        /// Sets up a particle by type, then puts it in the first dead slot of particleList, giving
        /// it that slot's sub-particle array with every entry cleared. When all 500 slots are alive
        /// the particle is dropped. A type outside the switch still takes a slot, with only Type
        /// and alive set.
        /// </summary>
        private static void AddParticle(Vector2 p_pos, float p_explosionSize, float p_maxAge, GameTime p_gameTime, ParticleData.type p_type, Vector2 p_lerpPos, int p_owner, float p_delay)
        {
            ParticleData newParticle = new ParticleData();
            newParticle.Type = p_type;
            newParticle.alive = true;
            switch (p_type)
            {
                case ParticleData.type.smoke:
                    newParticle.OriginalPosition = p_pos;
                    newParticle.Position = newParticle.OriginalPosition;
                    newParticle.BirthTime = (float)p_gameTime.TotalGameTime.TotalMilliseconds;
                    newParticle.MaxAge = p_maxAge;
                    newParticle.Scaling = 0;
                    newParticle.ModColor = Color.White;
                    // Direction is twice a random offset up to p_explosionSize, and Acceleration
                    // is its negative. Under the quadratic motion in UpdateParticles the smoke
                    // therefore slows to rest exactly at that offset: 0.5·(−2d)+2d = d at full
                    // age.
                    float particleDistance = ((float)randomizer.NextDouble() * p_explosionSize);
                    Vector2 displacement = new Vector2(particleDistance, 0);
                    float angle = MathHelper.ToRadians(randomizer.Next(360));
                    displacement = Vector2.Transform(displacement, Matrix.CreateRotationZ(angle));
                    newParticle.Direction = displacement * 2.0f;
                    newParticle.Acceleration = -newParticle.Direction;
                    break;
                case ParticleData.type.firework:
                    newParticle.OriginalPosition = p_pos;
                    newParticle.Position = p_pos;
                    newParticle.Scaling = p_explosionSize;
                    newParticle.lerpPosition = p_lerpPos;
                    newParticle.ModColor = Color.White;
                    newParticle.startColor = Color.White;
                    newParticle.BirthTime = (float)p_gameTime.TotalGameTime.TotalMilliseconds;
                    newParticle.MaxAge = p_maxAge;
                    newParticle.owner = p_owner;
                    // The start delay is stored as an absolute time in ms: the current total game
                    // time plus p_delay.
                    newParticle.startDelay = ((float)p_gameTime.TotalGameTime.TotalMilliseconds) + p_delay;
                    // This overrides the size-based scale set above: firework size comes from its
                    // age in UpdateParticles, while p_explosionSize still sets how far it spreads.
                    newParticle.Scaling = 1f;
                    // Each firework gets its own random RGB colour, which UpdateParticles copies
                    // into ModColor every frame.
                    newParticle.startColor = new Color((float)randomizer.NextDouble(), (float)randomizer.NextDouble(), (float)randomizer.NextDouble());
                    particleDistance = ((float)randomizer.NextDouble() * p_explosionSize);
                    displacement = new Vector2(particleDistance, 0);
                    angle = MathHelper.ToRadians(randomizer.Next(360));
                    displacement = Vector2.Transform(displacement, Matrix.CreateRotationZ(angle));
                    newParticle.Direction = displacement * 2.0f;
                    newParticle.Acceleration = -newParticle.Direction;
                    break;
                case ParticleData.type.goldSparkles:
                    newParticle.OriginalPosition = p_pos;
                    newParticle.Position = p_pos;
                    // This scale lasts only until the first update, which replaces it with the
                    // sparkle's life fraction.
                    newParticle.Scaling = p_explosionSize;
                    newParticle.lerpPosition = p_lerpPos;
                    newParticle.ModColor = Color.White;
                    newParticle.BirthTime = (float)p_gameTime.TotalGameTime.TotalMilliseconds;
                    newParticle.MaxAge = p_maxAge;
                    newParticle.owner = p_owner;
                    newParticle.startDelay = ((float)p_gameTime.TotalGameTime.TotalMilliseconds) + p_delay;
                    particleDistance = ((float)randomizer.NextDouble() * p_explosionSize);
                    displacement = new Vector2(particleDistance, 0);
                    angle = MathHelper.ToRadians(randomizer.Next(360));
                    displacement = Vector2.Transform(displacement, Matrix.CreateRotationZ(angle));
                    newParticle.Direction = displacement * 2.0f;
                    newParticle.Acceleration = -newParticle.Direction;
                    break;
                case ParticleData.type.gold:
                    newParticle.OriginalPosition = p_pos;
                    newParticle.Position = p_pos;
                    // A gold particle has no spread: it travels in a straight line from p_pos to
                    // p_lerpPos, and p_explosionSize is only its drawing scale.
                    newParticle.Scaling = p_explosionSize;
                    newParticle.lerpPosition = p_lerpPos;
                    newParticle.ModColor = Color.White;
                    newParticle.BirthTime = (float)p_gameTime.TotalGameTime.TotalMilliseconds;
                    newParticle.MaxAge = p_maxAge;
                    newParticle.owner = p_owner;
                    newParticle.startDelay = ((float)p_gameTime.TotalGameTime.TotalMilliseconds) + p_delay;
                    break;
            }

            for (int i = 0; i < particleList.Length; i++)
            {
                if (particleList[i].alive == false)
                {
                    // Takes over the free slot's existing sub-particle array instead of allocating
                    // one, and clears it so dust left by the slot's previous gold particle does
                    // not reappear.
                    newParticle.subParticles = particleList[i].subParticles;
                    for (int j = 0; j < newParticle.subParticles.Length; j++)
                    {
                        newParticle.subParticles[j].alive = false;
                    }
                    particleList[i] = newParticle;
                    break;
                }
            }
        }

        /// <summary>
        /// Calls Init first, so loading content again also clears every particle; Draw needs the
        /// textures loaded here.
        /// </summary>
        public static void loadContent(ContentManager p_content)
        {
            Init();
            explosionTex = p_content.Load<Texture2D>("explosion");
            goldTex = p_content.Load<Texture2D>("GoldParticle");
            goldDustTex = p_content.Load<Texture2D>("particleDust");
            goldSparkleTex = p_content.Load<Texture2D>("Shiny_Gold_Particle_001");
            fireworkTex = p_content.Load<Texture2D>("Android_1024_600/In_Game_Assets/Fireworks_Particle_001");
        }

        /// <summary>
        /// Advances every live particle once. Smoke, sparkles and fireworks are placed by age since
        /// birth, so frame rate only changes sampling, while gold accumulates progress from elapsed
        /// frame time.
        /// </summary>
        public static void UpdateParticles(GameTime gameTime)
        {
            float now = (float)gameTime.TotalGameTime.TotalMilliseconds;
            for (int i = particleList.Length - 1; i >= 0; i--)
            {
                if (particleList[i].alive)
                {
                    ParticleData valuesAtBirth = particleList[i];
                    float relativeTime;
                    switch (valuesAtBirth.Type)
                    {
                        case ParticleData.type.smoke:
                            relativeTime = now - valuesAtBirth.BirthTime;
                            if (relativeTime > valuesAtBirth.MaxAge)
                            {
                                particleList[i].alive = false;
                                continue;
                            }
                            // Velocity is Direction·(1 − t), so smoke decelerates to rest at t =
                            // 1. With all four colour channels set to 1 − t, it fades to fully
                            // transparent.
                            float percentageOfLifeF = relativeTime / valuesAtBirth.MaxAge;
                            valuesAtBirth.Position = (0.5f * valuesAtBirth.Acceleration * percentageOfLifeF * percentageOfLifeF) + (valuesAtBirth.Direction * percentageOfLifeF) + valuesAtBirth.OriginalPosition;
                            float percentageOfLife = 1 - percentageOfLifeF;
                            valuesAtBirth.ModColor = new Color(new Vector4(percentageOfLife, percentageOfLife, percentageOfLife, percentageOfLife));
                            Vector2 relativePosition = valuesAtBirth.Position - valuesAtBirth.OriginalPosition;
                            float lengthF = relativePosition.Length();
                            // Scale grows with distance travelled: 0.075 at birth and 0.225 once
                            // the smoke is 30 units from its origin.
                            valuesAtBirth.Scaling = (15 + lengthF) / 200;
                            particleList[i] = valuesAtBirth;
                            break;
                        case ParticleData.type.goldSparkles:
                            relativeTime = now - valuesAtBirth.BirthTime;
                            if (relativeTime > valuesAtBirth.MaxAge)
                            {
                                particleList[i].alive = false;
                                break;
                            }
                            else
                            {
                                float percentageOfLifeFG = relativeTime / valuesAtBirth.MaxAge;
                                // Sparkles ignore the Direction set at creation and stay on their
                                // origin.
                                valuesAtBirth.Position = valuesAtBirth.OriginalPosition;
                                // A sparkle grows from 0 to 1 in place and then vanishes.
                                valuesAtBirth.Scaling = percentageOfLifeFG;
                                particleList[i] = valuesAtBirth;
                            }
                            break;
                        case ParticleData.type.firework:
                            relativeTime = now - valuesAtBirth.BirthTime;
                            if (relativeTime > valuesAtBirth.MaxAge)
                            {
                                particleList[i].alive = false;
                                continue;
                            }
                            float percentageOfLifeFF = relativeTime / valuesAtBirth.MaxAge;
                            valuesAtBirth.Position = (0.5f * valuesAtBirth.Acceleration * percentageOfLifeFF * percentageOfLifeFF) + (valuesAtBirth.Direction * percentageOfLifeFF) + valuesAtBirth.OriginalPosition;
                            valuesAtBirth.ModColor = valuesAtBirth.startColor;
                            // With fireworkScaleFactor 1, a firework at half its life is drawn at
                            // 0.5 before the 1.5 multiplier in Draw.
                            valuesAtBirth.Scaling = percentageOfLifeFF * fireworkScaleFactor;
                            particleList[i] = valuesAtBirth;
                            break;
                        case ParticleData.type.gold:
                            // Until its absolute startDelay passes, a gold particle keeps tick at
                            // 0, which makes Draw skip it.
                            if (valuesAtBirth.startDelay <= now)
                            {
                                valuesAtBirth.tick += (float)(m_tickSpeed * gameTime.ElapsedGameTime.TotalSeconds);
                                // At tick 1 the flight is complete: one coin goes to the owner's
                                // gold, a sound plays, and the particle dies without being stored
                                // back. At 60 frames per second each frame adds about 0.0083, so a
                                // flight takes about two seconds. owner must index
                                // ScreenGame.players.
                                if (valuesAtBirth.tick >= 1)
                                {
                                    ScreenGame.players[valuesAtBirth.owner].m_gold++;
                                    SCAudioManager.playEffect("casey_coins_shaken_02");
                                    particleList[i].alive = false;
                                    continue;
                                }
                                // Position follows tick, not age, so MaxAge plays no part in a
                                // gold flight.
                                valuesAtBirth.Position = Vector2.Lerp(valuesAtBirth.OriginalPosition, valuesAtBirth.lerpPosition, valuesAtBirth.tick);
                                valuesAtBirth = updateSubParticles(valuesAtBirth, gameTime);
                            }
                            particleList[i] = valuesAtBirth;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Draws in three passes scaled by p_scale, each ended before the next begins. Sparkles and
        /// gold coins come first with default blending, then fireworks additively so overlaps
        /// brighten, then smoke and gold dust alpha-blended above both.
        /// </summary>
        public static void Draw(SpriteBatch p_spritebatch, Vector3 p_scale)
        {
            p_spritebatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Matrix.CreateScale(p_scale));
            for (int i = 0; i < particleList.Length; i++)
            {
                if (particleList[i].alive)
                {
                    if (particleList[i].Type == ParticleData.type.goldSparkles)
                    {
                        // The origin is zero, so the position is shifted by half the scaled
                        // texture size, which keeps the sparkle centred as it grows.
                        p_spritebatch.Draw(goldSparkleTex, particleList[i].Position - new Vector2(goldSparkleTex.Width / 2 * particleList[i].Scaling, goldSparkleTex.Height / 2 * particleList[i].Scaling), null, particleList[i].ModColor, 0, Vector2.Zero, particleList[i].Scaling, SpriteEffects.None, 0.0f);
                    }
                    else if (particleList[i].Type == ParticleData.type.gold && particleList[i].tick > 0)
                    {
                        p_spritebatch.Draw(goldTex, particleList[i].Position, null, particleList[i].ModColor, 0, Vector2.Zero, particleList[i].Scaling, SpriteEffects.None, 0.0f);
                    }
                }
            }
            p_spritebatch.End();

            p_spritebatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, null, null, null, Matrix.CreateScale(p_scale));
            for (int i = 0; i < particleList.Length; i++)
            {
                if (particleList[i].alive)
                {
                    if (particleList[i].Type == ParticleData.type.firework)
                    {
                        p_spritebatch.Draw(fireworkTex, particleList[i].Position, null, particleList[i].ModColor, 0, new Vector2(fireworkTex.Width / 2, fireworkTex.Height / 2), particleList[i].Scaling * 1.5f, SpriteEffects.None, 0.0f);
                    }
                }
            }
            p_spritebatch.End();


            p_spritebatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, null, Matrix.CreateScale(p_scale));
            for (int i = 0; i < particleList.Length; i++)
            {
                if (particleList[i].alive)
                {
                    if (particleList[i].Type == ParticleData.type.smoke)
                    {
                        // The slot index doubles as a rotation in radians, so each smoke sprite
                        // keeps one fixed orientation for its whole life.
                        p_spritebatch.Draw(explosionTex, particleList[i].Position, null, particleList[i].ModColor, i, new Vector2(256, 256), particleList[i].Scaling, SpriteEffects.None, 0.0f);
                    }
                    else if (particleList[i].Type == ParticleData.type.gold && particleList[i].tick > 0 && particleList[i].subParticles != null)
                    {
                        // Dust is drawn only for gold particles already in flight, and each dust
                        // sprite uses its parent's slot index as rotation.
                        for (int j = 0; j < particleList[i].subParticles.Length; j++)
                        {
                            if (particleList[i].subParticles[j].alive)
                                p_spritebatch.Draw(goldDustTex, particleList[i].subParticles[j].Position, null, particleList[i].subParticles[j].ModColor, i, new Vector2(75, 75), particleList[i].subParticles[j].Scaling, SpriteEffects.None, 0.0f);
                        }
                    }
                }
            }
            p_spritebatch.End();
        }
    }
}
