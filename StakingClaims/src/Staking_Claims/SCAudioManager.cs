/*
 * Wraps XNA sound effects and the MediaPlayer in one static audio service. loadContent must run
 * first: it fills the lists of available effects and songs, which playEffect and playMusic then
 * search by name. A played effect is recorded as an audioClip in playingEffects under the name it
 * was asked for. isEffectPlaying and StopSoundEffect look up that record, and Update drops records
 * whose clip has stopped. Music goes through the single MediaPlayer, so starting a song replaces
 * the current one. The two enabled flags stop new plays while they are off.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;


namespace Staking_Claims
{
    class SCAudioManager
    {
        /// <summary>
        /// These flags are checked only when something starts playing or in Update, so switching
        /// one off does not stop an effect that is already sounding.
        /// </summary>
        static bool effectsEnabled = true;
        static bool musicEnabled = true;
        

        /// <summary>
        /// Entries are added by playEffect under the requested name, so the same name can appear
        /// several times if an effect is triggered again before it ends.
        /// </summary>
        static List<audioClip> playingEffects = new List<audioClip>();
        static List<audioClip> playingMusic = new List<audioClip>();

        /// <summary>
        /// Filled in load order by loadContent; playEffect and playMusic use the first entry whose
        /// name matches.
        /// </summary>
        static List<SoundEffect> availableEffects = new List<SoundEffect>();
        static List<Song> availableMusic = new List<Song>();

        public static bool FXEnabled {
		get {
			return effectsEnabled;
		}
	}
        
        
        public static bool MusicEnabled {
		get {
			return musicEnabled;
		}
	}

       
        /// <summary>
        /// Sets the flag only: while it is false, playEffect returns at once and Update clears the
        /// tracking list.
        /// </summary>
        public static void setEffectsOnOff(bool p_bool)
        {
            effectsEnabled = p_bool;
        }

        /// <summary>
        /// Pause and Resume keep the song's position, so switching music off and on continues where
        /// it left off rather than restarting.
        /// </summary>
        public static void setMusicOnOff(bool p_bool)
        {
            musicEnabled = p_bool;

            if (musicEnabled)
            {
                MediaPlayer.Resume();
            }
            else
            {
                MediaPlayer.Pause();
            }
           
        }

        /// <summary>
        /// Compares against the name given to playEffect, not the asset name. Entries are removed
        /// only by StopSoundEffect or by Update once the clip reports Stopped, so this can still be
        /// true after a sound ends until the next Update.
        /// </summary>
        public static bool isEffectPlaying(string p_clipName)
        {
            for (int i = 0; i < playingEffects.Count; i++)
            {
                if (p_clipName == playingEffects[i].name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// GetFileName strips any directory part of the effect's Name, so an effect loaded as
        /// "Audio/casey_pickaxe_02" is found with "casey_pickaxe_02". An unknown name plays
        /// nothing, and the break stops at the first match.
        /// </summary>
        public static void playEffect(string p_clipName)
        {
            if (effectsEnabled == false)
            {
                return;
            }
            for (int i = 0; i < availableEffects.Count; i++)
            {
                if(System.IO.Path.GetFileName(availableEffects[i].Name) == p_clipName)
                {
                    playingEffects.Add(new audioClip(p_clipName, availableEffects[i]));
                    playingEffects[playingEffects.Count - 1].clip.Play();
                    break;
                }
            }
        }

        /// <summary>
        /// Stops the MediaPlayer whatever musicEnabled says, and leaves the flag unchanged.
        /// </summary>
        public static void StopMusic()
        {
            Console.WriteLine("stop music");
            MediaPlayer.Stop();
        }

        /// <summary>
        /// Stops and forgets only the first entry with this name; other entries with the same name
        /// keep playing.
        /// </summary>
        public static void StopSoundEffect(string p_clipName)
        {
            for (int i = 0; i < playingEffects.Count; i++)
			{
                if (p_clipName == playingEffects[i].name)
                {
                    playingEffects[i].clip.Stop();
                    playingEffects.RemoveAt(i);
                    break;
                }
			}
        }

        /// <summary>
        /// Unlike playEffect, the Song's Name is compared as it stands, with no directory stripped.
        /// Stop before Play makes a request for the song already playing start again from the
        /// beginning.
        /// </summary>
        public static void playMusic(string p_clipName)
        {
            if (musicEnabled == false)
            {
                return;
            }

            for (int i = 0; i < availableMusic.Count; i++)
            {
                if (availableMusic[i].Name == p_clipName)
                {
                    Console.WriteLine("playing:" + p_clipName);
                    MediaPlayer.Stop();
                    MediaPlayer.Play(availableMusic[i]);
                    Console.WriteLine(MediaPlayer.PlayPosition.ToString());
                    break;
                }
            }
        }

        /// <summary>
        /// Every call appends to the available lists, so a second call adds duplicates that
        /// playEffect and playMusic never reach because they take the first match.
        /// </summary>
        public static void loadContent(ContentManager p_content)
        {
            SoundEffect l_temp = p_content.Load<SoundEffect>("Audio/robin_wooden_thud_01");
            AddEffectToAvailableTracks(l_temp);
            l_temp = p_content.Load<SoundEffect>("Audio/robin_positive_banjo_01");
            AddEffectToAvailableTracks(l_temp);
            l_temp = p_content.Load<SoundEffect>("Audio/casey_coins_shaken_02");
            AddEffectToAvailableTracks(l_temp);
            l_temp = p_content.Load<SoundEffect>("Audio/casey_pickaxe_02");
            AddEffectToAvailableTracks(l_temp);
            l_temp = p_content.Load<SoundEffect>("Audio/casey_vulture_03");
            AddEffectToAvailableTracks(l_temp);
            //menu
            l_temp = p_content.Load<SoundEffect>("Audio/menu_button");
            AddEffectToAvailableTracks(l_temp);
            l_temp = p_content.Load<SoundEffect>("Audio/robin_gust_of_wind_01");
            AddEffectToAvailableTracks(l_temp);

            Song l_music = p_content.Load<Song>("Audio/Cattails");
            AddMusicToAvailableTracks(l_music);
            l_music = p_content.Load<Song>("Audio/sc_music_song_01_version_02");
            AddMusicToAvailableTracks(l_music);

            // Makes any song started by playMusic loop until StopMusic or another playMusic call.
            MediaPlayer.IsRepeating = true;
		}

        private static void AddMusicToAvailableTracks(Song p_music)
        {
            availableMusic.Add(p_music);
        }

        private static void AddEffectToAvailableTracks(SoundEffect p_effect)
        {
            availableEffects.Add(p_effect);
        }

        static float lastUpdate = 0.0f;
        /// <summary>
        /// With effects off, the list is emptied without stopping the clips. Otherwise, entries
        /// whose clip State is Stopped are removed, which makes isEffectPlaying return false for
        /// them.
        /// </summary>
        public static void Update()
        {
                if (effectsEnabled == false)
                {
                    playingEffects.Clear();
                }
                for (int i = 0; i < playingEffects.Count; i++)
                {
                    if(playingEffects[i].clip.State == SoundState.Stopped)
                    {
                        playingEffects.RemoveAt(i);
                    }
                }
        }
    }
}
