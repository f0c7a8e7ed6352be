/*
 * Keeps one persistent object that gives every configured Sound its own AudioSource and lets other
 * scripts play, pause, stop or mute it by name. The first instance to wake becomes the static
 * instance and survives scene loads, and later copies destroy themselves. Each control method
 * finds the Sound by name and only logs when none matches.
 */
using UnityEngine;
using UnityEngine.Audio;
using System;

public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;
    public Sound[] sounds;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
            // Returning keeps the duplicate that is being destroyed from adding its own
            // AudioSources.
            return;
        }
        DontDestroyOnLoad(gameObject);

        foreach (Sound s in sounds)
        {
            // Settings are copied once here, so changing a Sound's volume or pitch later does not
            // reach its source.
            s.source = gameObject.AddComponent<AudioSource>();
            s.source.clip = s.clip;
            s.source.volume = s.volume;
            s.source.pitch = s.pitch;
            s.source.loop = s.loop;
        }
    }

    public void Play(string name)
    {
        Sound s = Array.Find(sounds, sound => sound.name == name);
        if (s == null)
        {
            Debug.Log("AudioManager: audio non trovato");
            return;
        }
        s.source.Play();
    }
    public void Pause(string name)
    {
        Sound s = Array.Find(sounds, sound => sound.name == name);
        if (s == null)
        {
            Debug.Log("AudioManager: audio non trovato");
            return;
        }
        s.source.Pause();
    }
    public void Stop(string name)
    {
        Sound s = Array.Find(sounds, sound => sound.name == name);
        if (s == null)
        {
            Debug.Log("AudioManager: audio non trovato");
            return;
        }
        s.source.Stop();
    }
    public void Mute(string name, bool OnOff)
    {
        Sound s = Array.Find(sounds, sound => sound.name == name);
        if (s == null)
        {
            Debug.Log("AudioManager: audio non trovato");
            return;
        }
        s.source.mute = OnOff;
    }
}
