/*
 * Plays a clip loaded by name from Resources/Audio as a one-shot sound at the world origin.
 */
using UnityEngine;

namespace JALMEDEX
{
    /* 通用工具方法 */
    public static class Helper
    {
        /* 播放Resources/Audio下的音效 */
        public static void PlayAudio(string name, float volume)
        {
            AudioClip clip = Resources.Load<AudioClip>("Audio/" + name);
            AudioSource.PlayClipAtPoint(clip, Vector3.zero, volume);
        }
    }
}
