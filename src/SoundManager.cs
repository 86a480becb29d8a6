using UnityEngine;

// Plays the looping music and the one-shot effects, by clip name, each on its own player.
public class SoundManager : MonoBehaviour
{
	public static SoundManager Instance;

	public AudioClip[] _clips;
	public Player mBGMusicPlayer;
	public Player mSoundFXPlayer;

	// A player: its AudioSource, which can be muted.
	public class Player
	{
		public AudioSource source;

		public Player (AudioSource pSource)
		{
			source = pSource;
		}

		public void SetMute (bool pStatus)
		{
			source.mute = pStatus;
		}
	}

	void Awake ()
	{
		Instance = this;
		mBGMusicPlayer = new Player (gameObject.AddComponent<AudioSource> ());
		mSoundFXPlayer = new Player (gameObject.AddComponent<AudioSource> ());
		mBGMusicPlayer.source.loop = true;
		// The saved settings: 1 is muted.
		mBGMusicPlayer.SetMute (PlayerPrefs.GetInt ("MusicStatus") == 1);
		mSoundFXPlayer.SetMute (PlayerPrefs.GetInt ("SFXStatus") == 1);
	}

	public void PlayBGMusic (string clipName)
	{
		mBGMusicPlayer.source.clip = Clip (clipName);
		mBGMusicPlayer.source.Play ();
	}

	public void PlaySFX (string clipName)
	{
		AudioClip clip = Clip (clipName);
		if (clip != null)
			mSoundFXPlayer.source.PlayOneShot (clip);
	}

	AudioClip Clip (string clipName)
	{
		foreach (AudioClip clip in _clips)
		{
			if (clip.name == clipName)
				return clip;
		}
		return null;
	}
}
