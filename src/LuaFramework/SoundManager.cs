/*
 * Plays looping background music and one-shot effects through the AudioSource on this object.
 * Clips are cached by path. Two integer PlayerPrefs flags, both defaulting to 1 (on), gate music
 * and effects. Start must run before any method that uses audio.
 */
using UnityEngine;
using System.Collections;

namespace LuaFramework
{
    public class SoundManager : Manager
    {
        AudioSource audio;
        /// <summary>
        /// Maps each path to its AudioClip. Null results are not stored, so a failed load is tried
        /// again on the next request.
        /// </summary>
        private Hashtable sounds = new Hashtable();

        /// <summary>
        /// 存储现在背景音乐的路径，如果当前未设置背景音乐，则记录为Null(m_lastBacksound = string.Empty;)
        /// </summary>
        string lastBackPath = string.Empty; 

        void Start()
        {
            audio = GetComponent<AudioSource>();
        }

        private void Add(string key, AudioClip value)
        {
            // The Hashtable indexer returns null for a missing key, so this check adds each key
            // once and skips null clips.
            if (sounds[key] != null || value == null) return;
            sounds.Add(key, value);
        }

        private AudioClip Get(string key)
        {
            if (sounds[key] == null) return null;
            return sounds[key] as AudioClip;
        }

        public AudioClip LoadAudioClip(string path)
        {
            AudioClip clip = Get(path);
            if (clip == null)
            {
                clip = TeldaRexUtils.getAudioClipByName(path);
                Add(path, clip);
            }
            return clip;
        }

        public void SetVolume(float volume)
        {
            audio.volume = volume;
        }

        /// <summary>
        /// 是否能播放背景音乐，从PlayerPrefs中取得
        /// QiuQiuLianMeng2_BackSound：是否播放背景音乐 ==1 或者 ==0
        /// </summary>
        public bool CanPlayBackSound()
        {
            string key1 = "QiuQiuLianMeng2_BackSound";
            // A missing key counts as 1, so music is on until it is switched off.
            int playMusic = PlayerPrefs.GetInt(key1, 1);
            return playMusic == 1;
        }

        /// <summary>
        /// 将当前的设置保存到PlayerPrefs中，如果开启播放背景音乐且原来未开启，则调用播放背景音乐
        /// </summary>
        /// <param name="play"></param>
        public void SetCanPlayBackSound(bool  play)
        {
            bool lastBackSoundState= CanPlayBackSound();
            string key1 = "QiuQiuLianMeng2_BackSound";
            if (play)
            {
                PlayerPrefs.SetInt(key1, 1);
                // Music resumes only when switching from off to on. Enabling music that is already
                // on does not restart it.
                if (lastBackSoundState == false && lastBackPath != null)
                {
                    PlayBacksound(lastBackPath);
                }
            }
            else {
                PlayerPrefs.SetInt(key1, 0);              
                audio.Stop();
            }
        }

        /// <summary>
        /// 播放背景音乐
        /// </summary>
        /// <param name="name"></param>
        public void PlayBacksound(string name)
        {
            // The name is recorded even while music is disabled, so enabling music later can
            // resume this track.
            lastBackPath = name;
            bool canPlay= CanPlayBackSound();
            if (canPlay)
            {
                audio.loop = true;
                audio.clip = LoadAudioClip(name);
                audio.Play();
            }
            else {
                audio.Stop();
                audio.clip = null;
            }
        }

        public void PlayEffect(string name,Vector3 position)
        {
            if (!CanPlaySoundEffect())
            {
                return;
            }
            AudioClip clip=LoadAudioClip(name);
            if (clip == null)
            {
                Debug.Log("play sound "+name+" null ");
                return;
            }

            // PlayClipAtPoint plays at a world position on a temporary source, independent of this
            // object's volume.
            Play(clip, position);
        }

        public  void PlayEffect(string name,float volumeScale)
        {
            if (!CanPlaySoundEffect())
            {
                return;
            }
            AudioClip clip=LoadAudioClip(name);
            if (clip == null)
            {
                Debug.Log("play sound " + name + " null ");
                return;
            }
            // The clip plays on the shared source, scaled by volumeScale on top of the volume set
            // by SetVolume.
            audio.PlayOneShot(clip, volumeScale);
        }

        /// <summary>
        /// 是否播放音效，从PlayerPrefs中取得
        /// QiuQiuLianMeng2_SoundEffect：是否播放音效 ==1 或者 ==0
        /// </summary>
        public bool CanPlaySoundEffect()
        {

            string key1 = "QiuQiuLianMeng2_SoundEffect";
            int playSound = PlayerPrefs.GetInt(key1, 1);
            return playSound == 1;

        }

        public void SetCanPlayEffect(bool play)
        {
            string key1 = "QiuQiuLianMeng2_SoundEffect";
            if (play)
            {
                PlayerPrefs.SetInt(key1, 1);
            }
            else
            {
                PlayerPrefs.SetInt(key1,0);
            }
        }



        public void Play(AudioClip clip, Vector3 position) 
        {
            if (!CanPlaySoundEffect())
            {
                return;
            }
            AudioSource.PlayClipAtPoint(clip, position);
        }

    }
}
