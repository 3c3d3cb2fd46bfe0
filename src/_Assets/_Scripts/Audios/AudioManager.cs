/*
 * Plays background music and one-shot sounds from Resources on two AudioSources of one GameObject.
 * The music keeps its clip and is paused or resumed when MusicEnabled changes, when PauseBgm or
 * ResumeBgm is called, and when a track starts. Sounds check SoundEnabled only when played.
 */
using UnityEngine;

/// <summary>
/// 声音管理: the background music and the short sounds, as the user's settings allow
/// </summary>
public class AudioManager
{
    private readonly AudioSource m_BgmSource;
    private readonly AudioSource m_SoundSource;
    private bool m_IsBgmPause;

    public AudioManager()
    {
        var go = new GameObject("AudioManager");
        m_BgmSource = go.AddComponent<AudioSource>();
        m_SoundSource = go.AddComponent<AudioSource>();
        UserModel.Instance.AddEventListener(UserModelEventType.MusicEnabledUpdate, MusicUpdateHandler);
    }

    public void PlayBgm(string name)
    {
        // Loads Audios/, then the name of the Bgm folder enum value, then the track name, from
        // Resources.
        m_BgmSource.clip = Resources.Load<AudioClip>("Audios/" + AudioSubFolderName.Bgm + "/" + name);
        m_BgmSource.Play();
        // Starting a track and then applying the settings pauses it at once when music is off or
        // paused.
        MusicUpdateHandler(null, null);
    }

    public void PauseBgm()
    {
        m_IsBgmPause = true;
        MusicUpdateHandler(null, null);
    }

    public void ResumeBgm()
    {
        m_IsBgmPause = false;
        MusicUpdateHandler(null, null);
    }

    public void PlaySound(string name)
    {
        if (UserModel.Instance.SoundEnabled)
        {
            m_SoundSource.PlayOneShot(Resources.Load<AudioClip>("Audios/" + AudioSubFolderName.Sound + "/" + name));
        }
    }

    private void MusicUpdateHandler(IEventListener<UserModelEventType> target, object args)
    {
        if (UserModel.Instance.MusicEnabled && !m_IsBgmPause)
        {
            m_BgmSource.UnPause();
        }
        else
        {
            m_BgmSource.Pause();
        }
    }
}
