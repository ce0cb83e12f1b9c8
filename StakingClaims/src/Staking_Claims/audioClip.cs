/*
 * Pairs a name with a SoundEffectInstance created from the given SoundEffect, alongside an endTime
 * value.
 */
using Android.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;

namespace Staking_Claims
{
    class audioClip{
        public string name;
        public SoundEffectInstance clip;
        public float endTime;

        public audioClip(string p_name, SoundEffect p_Effect = null)
        {
            clip = p_Effect.CreateInstance();
            name = p_name;
        }
    }
}
