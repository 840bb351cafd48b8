/*
 * Plays the one-shot sounds of game 3. Other scripts raise the static request flags, and each
 * Update plays the matching clip once and clears its flag. Start resets the flags, which otherwise
 * keep their values across scene loads, and gives each sound its own AudioSource with a clip
 * loaded from Resources.
 */
using UnityEngine;

public class J03SoundS : MonoBehaviour {
			
			public static bool star;
			public static bool jump;
			public static bool cannon;
			public static bool dead;
			public static bool balloonpop;
			public static bool monkey;
			public static bool fireworks;
			
			private AudioSource Star;
			private AudioSource Jump;
			private AudioSource Cannon;
			private AudioSource Dead;
			private AudioSource BalloonPop;
			private AudioSource Monkey;
			private AudioSource FireWorks;

			// Use this for initialization
			void Start () 
			{
				
				star = false;
				jump = false;
				cannon = false;
				dead = false;
				balloonpop = false;
				monkey = false;
				fireworks = false;

				// One AudioSource plays one clip at a time, so giving each sound its own source
				// lets a jump and a star pickup, for example, be heard together.
				Star = gameObject.AddComponent<AudioSource>();
				Star.clip = Resources.Load ("Starsound") as AudioClip;

				
				Jump = gameObject.AddComponent<AudioSource>();
				Jump.clip = Resources.Load ("Jumpsound") as AudioClip;

				Cannon = gameObject.AddComponent<AudioSource>();
				Cannon.clip = Resources.Load ("CannonSound") as AudioClip;


				Dead = gameObject.AddComponent<AudioSource>();
				Dead.clip = Resources.Load ("DeadSound") as AudioClip;

				BalloonPop = gameObject.AddComponent<AudioSource>();
				BalloonPop.clip = Resources.Load ("BalloonPop") as AudioClip;

				Monkey = gameObject.AddComponent<AudioSource>();
				Monkey.clip = Resources.Load ("Monkey_Sound") as AudioClip;	

				FireWorks = gameObject.AddComponent<AudioSource>();
				FireWorks.clip = Resources.Load ("Fireworks") as AudioClip;	
				
			}
			
			// Update is called once per frame
			void Update () 
			{
			// Sounds play only with sound enabled, time running at exactly 1 and soundon set.
			// Otherwise the requests are dropped at the end, and none plays if time resumes.
			if(VariablesGlobales.sonido & Time.timeScale==1)
			{
				// Calling Play on a source that is already playing restarts its clip, so repeated
				// requests of the same sound cut the previous one short.
				if(star && J03MainS.soundon)
				{
					Star.Play();
					star = false;
				}
				
				if(jump && J03MainS.soundon)
				{
					Jump.Play();
					jump = false;
				}
				
				if(cannon && J03MainS.soundon)
				{
					Cannon.Play();
					cannon = false;
				}
				
				if(dead && J03MainS.soundon)
				{
					Dead.Play();
					dead = false;
				}	
				if(balloonpop && J03MainS.soundon)
				{
					BalloonPop.Play();
					balloonpop = false;
				}
				if(monkey && J03MainS.soundon)
				{
					Monkey.Play();
					monkey = false;
				}
				if(fireworks && J03MainS.soundon)
				{
					FireWorks.Play();
					fireworks = false;	
				}
			}
			star = jump = cannon = dead = balloonpop = monkey = fireworks = false;
			}
}
