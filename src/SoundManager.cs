/*
 * Plays music and sound effects as AudioSource components on its own GameObject and tracks them
 * for volume and mute changes. PlaySound either adds a new source or reuses one from a per-sound
 * queue, applies the volume for its type and the mute flag, and records the source in allSounds
 * and soundTypes. It then starts cleanUpSoundEnum, which waits until the source stops and drops it
 * from both collections. That coroutine then either returns the source, silenced, to its queue or
 * destroys it, and setVolume and setMute act on every tracked source.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SoundManager : MonoBehaviour {
	
	//####################################################################
	//#### NOTES #########################################################

	//The Sound Manager can be used to create and remove sounds within the game.
	//There is a self-cleaning feature, in which it will remove (or reset if using cached audioSources) an audio source once it has completed playing
	
	private Dictionary<SoundEnum, Queue<AudioSource>> cacheAudioSource = new Dictionary<SoundEnum, Queue<AudioSource>>();
	/// <summary>
	/// Type of each tracked source, so setVolume changes only the sources that match.
	/// </summary>
	private Dictionary<AudioSource, SoundType> soundTypes = new Dictionary<AudioSource, SoundType>();
	//####################################################################
	//#### Properties ####################################################
	
	private static SoundManager sharedInstance;
	private List<AudioSource> allSounds = new List<AudioSource>();
	/// <summary>
	/// Clips stored when loaded with isCache, keyed by the SoundEnum name.
	/// </summary>
	private Dictionary<string, AudioClip> allClips = new Dictionary<string, AudioClip>();
	
	public int maxDistance = 50;
	public bool mute = false;
	public float musicVolume = 0.3f, effectVolume = 1;
	
	//####################################################################
	//#### Core ##########################################################
	
	void Awake() {
		sharedInstance = this;
        // Music volume is read from GameControl.volume and effect volume from GameControl.volume1;
        // setVolume writes them back the same way.
        musicVolume = GameControl.volume;
        effectVolume = GameControl.volume1;
       

	}
	
	

	// Use this for initialization
	void Start () {

		PlayMusic (SoundEnum.gamebg, true,true);
	}

	/// <summary>
	/// Stores the level for music or effects, applies it to tracked sources of that type plus any
	/// source without a type entry, then saves settings through GameSetManager.
	/// </summary>
	public void setVolume(float volume , SoundType type = SoundType.music)
	{

		if (type == SoundType.music) {

			musicVolume = volume;

            GameControl.volume = volume;

		} else if (type == SoundType.effect) {

			effectVolume = volume;

            GameControl.volume1 = volume;

		}

		for (int i = 0; i < allSounds.Count; i++) {
	
			AudioSource audioSource = allSounds[i];
			if(soundTypes.ContainsKey(audioSource))
			{
				if(soundTypes[audioSource] == type)
				{
					audioSource.volume = volume;
				}
			}
			else{
				audioSource.volume = volume;
			}
		}


		GameSetManager.saveValue ();

    }

	public void setMute(bool mute)
	{

		this.mute = mute;

		for (int i = 0; i < allSounds.Count; i++) {
			AudioSource audioSource = allSounds[i];
			audioSource.mute = this.mute;
		}
	}

	public void PlayMusic(SoundEnum soundId, bool isLoop, bool isCache = false)
	{
		PlaySound (soundId, isLoop, isCache, SoundType.music);
	}

	//********************************************
	//  Play SounD
	//********************************************

	int musicSoundId;

	public void PlaySound( SoundEnum soundId, bool isLoop = false, bool isCache = false, SoundType type = SoundType.effect) {

		AudioClip audioClip = getAudioClip (soundId, isCache);

		AudioSource audioSource = null;


		// Cached sounds reuse an idle source from this sound's queue, creating the queue on first
		// use and a new source when it is empty; uncached sounds always add a new component.
		if (isCache) {

			Queue<AudioSource> queueAudio = null;

			cacheAudioSource.TryGetValue(soundId, out queueAudio);

			if(queueAudio==null)
			{
				queueAudio = new Queue<AudioSource>();

				cacheAudioSource.Add(soundId, queueAudio);
			}

			
			if (queueAudio.Count > 0) {
				audioSource = queueAudio.Dequeue();
			}

			if( audioSource == null){

				audioSource = gameObject.AddComponent<AudioSource> ();
			}

		} else {
			audioSource = gameObject.AddComponent<AudioSource> ();
		}


		audioSource.clip = audioClip;
		
		if (type == SoundType.effect) {
			audioSource.volume = effectVolume;
		} else if (type == SoundType.music) {
			audioSource.volume = musicVolume;
		}
		
		

		audioSource.loop = isLoop;
		audioSource.maxDistance = maxDistance;
		
		audioSource.rolloffMode = AudioRolloffMode.Linear;
		
		
		audioSource.mute = mute;
		
		
		audioSource.Play();

        // A reused source was removed from both collections when it was queued, so these checks
        // add it back exactly once.
        if (!soundTypes.ContainsKey(audioSource))
        {

            soundTypes.Add(audioSource, type);
        }

        if (allSounds.IndexOf(audioSource) == -1)
        {

            allSounds.Add(audioSource);
        }

		if (audioSource != null) {
			StartCoroutine (cleanUpSoundEnum(audioSource, soundId , isCache));
		}

	}

	/// <summary>
	/// A clip already in allClips is returned to any caller, but a newly loaded clip is stored only
	/// when isCache is true, so uncached sounds are loaded through ResLoader on every call.
	/// </summary>
	public AudioClip getAudioClip(SoundEnum soundId, bool isCache = false){

		string soundEnumString = soundId.ToString();
		if (allClips.ContainsKey(soundEnumString)) {
			return allClips[soundEnumString];
		}

		AudioClip ac = ResLoader.load<AudioClip>("sound/"+soundId);

		if (isCache) {

			allClips[soundEnumString] = ac;
		}
		return ac;
	}

	public static SoundManager instance {
		get {
			if (sharedInstance == null) {
				var go = GameObject.Find ("soundManager");
				if (go != null) {
					sharedInstance = go.GetComponent<SoundManager> ();
				}
			}
			return sharedInstance;
		}
	}

	/// <summary>
	/// Destroys only the idle sources queued for this sound and drops the queue; sources still
	/// playing are not in it, and their own cleanup requeues them into a new queue.
	/// </summary>
	public void clearCacheAudioSource(SoundEnum soundId) {

		Queue<AudioSource> queueAudio;

		cacheAudioSource.TryGetValue(soundId, out queueAudio);

		if (queueAudio != null) {

				cacheAudioSource.Remove(soundId);

				int count = queueAudio.Count;
				for (int i = 0; i < count; i++) {

				    
						AudioSource tmp= queueAudio.Dequeue();

						if (allSounds.IndexOf(tmp) != -1) {

								allSounds.Remove(tmp);
						}


                        if (soundTypes.ContainsKey(tmp))
                        {

                            soundTypes.Remove(tmp);
                        }

						Destroy(tmp);

				}

				queueAudio.Clear();

		}
	}

	/// <summary>
	/// Polls every 0.05 seconds until the source is gone or has stopped with its time back at zero;
	/// a looping source keeps playing, so it stays tracked until it is stopped.
	/// </summary>
	private IEnumerator cleanUpSoundEnum(AudioSource iAudioSource , SoundEnum soundId , bool isCache)

	{
		bool needToDestroyNow = true;

		if (iAudioSource != null) {
			needToDestroyNow = false;
		}
		
		while (!needToDestroyNow) {
		
			if (iAudioSource == null) {

				needToDestroyNow = true;
			} else {
			
				if (!iAudioSource.isPlaying && iAudioSource.time <= 0) {

					needToDestroyNow = true;
				}
			}
			
			if (!needToDestroyNow) {
				yield return new WaitForSeconds(0.05f);
			}

		}
		
		if (iAudioSource != null) {


				if (iAudioSource != null && allSounds!=null && allSounds.Contains(iAudioSource)) {

						allSounds.Remove (iAudioSource); 
						if(soundTypes.ContainsKey(iAudioSource))
						{
						 soundTypes.Remove(iAudioSource);
						}
				}

			if(iAudioSource!=null)
			{
				if(isCache)
				{
						Queue<AudioSource> tmp = null;
						cacheAudioSource.TryGetValue(soundId, out tmp);

						if(tmp==null)
						{
							tmp = new Queue<AudioSource>();
							cacheAudioSource.Add(soundId, tmp);
						}
					
						// A cached source is silenced and stopped before it is queued; PlaySound
						// sets its clip and volume again when it is reused.
						iAudioSource.volume=0f; 
						iAudioSource.Stop();
						tmp.Enqueue(iAudioSource);

					

				}
				else{
					// Uncached sources are destroyed, so added components do not pile up on the
					// GameObject.
					Destroy(iAudioSource);
				}
			}


		}
		
	}
	
}
