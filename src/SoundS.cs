/*
 * Plays game sounds on request: other code sets one of the static flags, and the next Update plays
 * the matching clip once and clears the flag. Start builds one OTSound per clip, and Awake clears
 * the flags first because statics keep their values across scene loads. Requests are honoured only
 * when VariablesGlobales.sonido is true and the time scale is exactly 1.
 */
using UnityEngine;

public class SoundS : MonoBehaviour {
   /// <summary>
   /// Each flag means play once, not a count: setting it twice before the next Update still gives a
   /// single playback.
   /// </summary>
   public static bool boolfinalbosslaugh;
   public static bool boolballoonpop;
   public static bool boolquack;
   public static bool boolcannon;
   public static bool boolratjump;
   public static bool boolstar;
   public static bool boolfireworks;
   public static bool booldead;
   public static bool boolwall;
   public static bool boolfinalbossappears;
   public static bool boolfinalbossdead;

   /// <summary>
   /// Set to 0.99 each time this component wakes.
   /// </summary>
   public static float duckquackprob;
   
   private OTSound LaughSound;
   private OTSound Balloonpop;
   private OTSound Quack;
   private OTSound Cannon;
   private OTSound Ratjump;
   private OTSound Star;
   private OTSound Fireworks;
   private OTSound Dead;
   private OTSound Wall;
   private OTSound Finalbossappears;
   private OTSound Finalbossdead;
   
	/// <summary>
	/// A request raised before this Awake runs is wiped here and never plays.
	/// </summary>
	void Awake () {
		
        boolfinalbosslaugh = false;
        boolballoonpop = false;
		boolquack = false;
        boolcannon = false;
        boolratjump = false;
        boolstar = false;
        boolfireworks = false;
        booldead = false;
        boolwall = false;
        boolfinalbossappears = false;
        boolfinalbossdead = false;

        duckquackprob = 0.99f;

	}
	
	
	void Start () {
		LaughSound = new OTSound("Risa");
        LaughSound.Idle();

        Balloonpop = new OTSound("Balloonpop");
        Balloonpop.Idle();

        Quack = new OTSound("Quack");
        Quack.Idle();

        Cannon = new OTSound("Cannon");
        Cannon.Idle();

        Ratjump = new OTSound("RatJump");
        Ratjump.Idle();

        Star = new OTSound("Star");
        Star.Idle();

        Fireworks = new OTSound("FireWorks");
        Fireworks.Idle();

        Dead = new OTSound("Dead");
        Dead.Idle();

        Wall = new OTSound("Wall");
        Wall.Idle();

        Finalbossappears = new OTSound("FinalBossAppears");
        Finalbossappears.Idle();

        Finalbossdead = new OTSound("FinalBossDead");
        Finalbossdead.Idle();
	}

	void Update () {
        
        // With sound off or the game paused, requests are dropped at the end, so none plays long
        // after its event.
        if (VariablesGlobales.sonido == true) {
        // Exact comparison: any other scale, such as 0.5 for slow motion or 0 for pause, silences
        // every request.
        if (Time.timeScale == 1) {
            if (boolfinalbosslaugh == true) {
                // The laugh and the last five sounds use Play on their single instance, while the
                // five in between use PlayClone.
                LaughSound.Play();
                boolfinalbosslaugh = false;
            }

            if (boolballoonpop == true) {
                Balloonpop.PlayClone();
                
                boolballoonpop = false;
            }

            if (boolquack == true) {
                Quack.PlayClone();
                boolquack = false;
            }

            if (boolcannon == true) {
                Cannon.PlayClone();
                boolcannon = false;
            }

            if (boolratjump == true) {
                Ratjump.PlayClone();
                boolratjump = false;
            }

            if (boolstar == true) {
                Star.PlayClone();
                boolstar = false;
            }

            if (boolfireworks == true) {
                Fireworks.Play();
                boolfireworks = false;
            }

            if (booldead == true) {
                Dead.Play();
                booldead = false;
            }

            if (boolwall == true) {
                Wall.Play();
                boolwall = false;
            }

            if (boolfinalbossappears == true) {
                Finalbossappears.Play();
                boolfinalbossappears = false;
            }

            if (boolfinalbossdead == true) {
                Finalbossdead.Play();
                boolfinalbossdead = false;
            }
        }
        }
        // Every flag ends the frame false; a flag set by a script whose Update runs later in the
        // same frame survives until the next Update of this component.
        boolfinalbosslaugh = boolballoonpop = boolquack = boolcannon = boolratjump = boolstar = boolfireworks = booldead = boolwall = boolfinalbossappears = boolfinalbossdead = false;
	}
}
