/*
 * Moves the runner along x across three lanes, starts forward and sideways jumps from the J03MainS
 * input flags, and tracks how far behind the chasing tamer is. Static fields pass position,
 * distance, death and animation requests to other scripts in the scene, and static flags on
 * J03SoundS request sounds. Update handles jumps, running, death checks, level completion and
 * speed tiers, collisions land the runner and snap it to a lane, and triggers handle stars,
 * balloons and obstacles. Both dying and finishing end in a coroutine that sets the global end
 * flag; finishing also rates the stars and stores any record.
 */
using UnityEngine;
using System.Collections;

public class J03RunnerS : MonoBehaviour {

	//Objetos estáticos accesibles en toda la escena
	public static bool dead;
	//Activación y desactivación de animaciones;
	public static bool jumpforwardt;
	public static bool jumpforwardc;
	public static bool jumprightt;
	public static bool jumprightc;
	public static bool jumpleftt;
	public static bool jumpleftc;
	public static bool runt;
	public static bool runc;
	
	//Distancia recorrida, esta distancia se usa como referente para modificar el resto de objetos
	public static float distanceTraveled;
	public Vector3 jumpVelocity; 
	public Vector3 stopvelocity; 
	public Vector3 deadvelocity; 
	public Vector3 rotationVelocity;
	public Vector3 jumpRightVelocity;
	public Vector3 jumpLeftVelocity;
	public float speed;
	private Vector2 touchDeltaPosition; 
	private Vector3 movement;
	
	private bool touchingPlatform; 
	private bool jumping;
	private bool fireworksStarted;
	private BoxCollider boxCol;
	private float distancewithoutballoon;
	//Objetos estáticos accesibles en toda la escena
	public static Vector3 PosRunner;
	public static bool LevelDone;
	public static float distancetotamer;
	public static int ContLabel;
	
	
	/// <summary>
	/// Static fields keep their values across scene loads, so each one is reset here before the
	/// first Update.
	/// </summary>
	void Awake () { // Se inicializan variables
		distanceTraveled = 0.0f;
		jumping = false;
		touchingPlatform = false;
		boxCol = gameObject.GetComponent<BoxCollider>();
		LevelDone=false;
		distancetotamer = 20.0f; //Con sólo 15 unidades de distancia se llega a perder, dando muerte al cornac
		distancewithoutballoon = 0.0f; //Se empieza a contar a partir del globo
		dead = false;
		ContLabel = 1;
		PosRunner=transform.position;
		jumpforwardt=false;
		jumpleftt=false;
		jumprightt=false;
		jumpforwardc=false;
		jumpleftc=false;
		jumprightc=false;
		runt=false;
		runc=true;
	}
	
	void Start () {
	}
	
	void Update () 
	{
		PosRunner=transform.position;
		// FUNCIÓN DE SALTO HACIA DELANTE	
		if(!jumping && touchingPlatform && J03MainS.isUp) {
			
			// Freezing Z keeps a forward jump in its lane; sideways jumps release that freeze so
			// the runner can change z.
			rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
			rigidbody.AddForce(jumpVelocity, ForceMode.VelocityChange);
			jumping = true;
			
			J03SoundS.jump=true;
			touchingPlatform = false;
			jumpforwardt=true;
			jumpforwardc=true;
		}
		// FUNCIÓN DE SALTO HACIA LA IZQUIERDA
		if(!jumping && touchingPlatform)
		{
			// Each jump sets jumping, so at most one jump starts per frame, and the checks run in
			// the order forward, left, right.
			if(J03MainS.isLeft)
			{
				// A left jump pushes toward +z and is refused from the outer +z lane (z of 2.5 or
				// more).
				if(transform.position.z<2.5f)
				{
					rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
					rigidbody.AddForce(jumpLeftVelocity, ForceMode.VelocityChange);
					jumping = true;
					J03SoundS.jump=true;	
					
					touchingPlatform = false;
					jumpleftt=true;
					jumpleftc=true;
				}
			}
		}
		// FUNCIÓN DE SALTO HACIA LA DERECHA
		if(!jumping && touchingPlatform)
		{
			if(J03MainS.isRight)
			{
				// A right jump pushes toward -z and is refused from the outer -z lane (z of -2.5
				// or less).
				if(transform.position.z > -2.5f)
				{
					rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
					rigidbody.AddForce(jumpRightVelocity, ForceMode.VelocityChange);
					jumping = true;
					J03SoundS.jump=true;
					touchingPlatform = false;
					jumprightt=true;
					jumprightc=true;
				}
			}
		}
		

		//RECORRIDO DEL CORNAC
		if(touchingPlatform && !jumping) 
		{
			movement = new Vector3(speed * Time.deltaTime, 0, 0);
			transform.Translate(movement);
			runt=true;
			runc=true;
		}
	
		// DESPUES DE 300 unidades DE RECORRIDO EL CORNAC SE ACERCA
		// LO SUFICIENTE DE FORMA AUTOMATICA
		if ((transform.position.x - distancewithoutballoon) > 300.0f && distancetotamer < 20.0f) 
		{
			// A balloon pulls the tamer 5 closer. After 300 units with no balloon, the tamer falls
			// back 5, up to a cap of 20. For example, balloons at x 100 and 200 leave 10; passing
			// x 500 with no further balloon raises it to 15 and restarts the count from that
			// point.
			distancetotamer += 5.0f;
			distancewithoutballoon = transform.position.x;
		}
		
		// FUNCIÓN PARA EVITAR QUE EL RUNNER DESAPAREZCA POR DEBAJO DEL MAPA
		if (transform.position.y <= -7.0f)
		{
			transform.position = new Vector3(transform.position.x, -7.0f, transform.position.z);
		}
		
		// PRIMERA CONDICION DE MUERTE: RUNNER FUERA DE LIMITES
		if (transform.position.y < -1.0f && !dead) 
		{
			Dead();
		}
		//SEGUNDA CONDICION DE MUERTE: DISTANCIA AL CORNAC <= 5.0f
		if (distancetotamer <= 5.0f && !dead) 
		{
			// Three balloons close together reach this: 20, 15, 10, then 5.
			Dead();
		}
		
	//Se comprueba si ya cumplió el nivel 
	if (!dead && distanceTraveled >= 1500.0f && !LevelDone && VariablesGlobales.nivel==1)
		LevelDone = true;
		
	// Each level has its own finish distance: 1500, 2000 or 2500 units for levels 1 to 3.
	if (!dead && distanceTraveled >= 2000.0f && !LevelDone && VariablesGlobales.nivel==2)
		LevelDone = true;

	if (!dead && distanceTraveled >= 2500.0f && !LevelDone && VariablesGlobales.nivel==3)
		LevelDone= true;

	// These blocks run in order, so the higher threshold overwrites the lower one: in level 1 at
	// 1200 both apply and speed ends at 40. Each stopvelocity takes back one unit less than its
	// jump adds along x (35 in, 34 out).
	if(VariablesGlobales.nivel==1 && distanceTraveled >=500.0f)
	{
		jumpVelocity = new Vector3(35.0f, 10.0f, 0);
		stopvelocity = new Vector3(-34.0f, 0, 0);
		jumpRightVelocity = new Vector3(35.0f, 10.0f, -2.4f); 
		jumpLeftVelocity = new Vector3(35.0f, 10.0f, 2.35f); //2.5 es el límite
		speed=35.0f;
	}

	if(VariablesGlobales.nivel==1 && distanceTraveled >=1000.0f)
	{
		jumpVelocity = new Vector3(40.0f, 10.0f, 0);
		stopvelocity = new Vector3(-39.0f, 0, 0);
		jumpRightVelocity = new Vector3(40.0f, 10.0f, -2.4f); 
		jumpLeftVelocity = new Vector3(40.0f, 10.0f, 2.35f); //2.5 es el límite
		speed=40.0f;
	}

	if(VariablesGlobales.nivel==2 && distanceTraveled >= 1000.0f)
	{
		jumpVelocity = new Vector3(35.0f, 10.0f, 0);
		stopvelocity = new Vector3(-34.0f, 0, 0);
		jumpRightVelocity = new Vector3(35.0f, 10.0f, -2.4f); 
		jumpLeftVelocity = new Vector3(35.0f, 10.0f, 2.35f); //2.5 es el límite
		speed=35.0f;
	}
	
	if(VariablesGlobales.nivel==2 && distanceTraveled >= 1500.0f)
	{
		jumpVelocity = new Vector3(40.0f, 10.0f, 0);
		stopvelocity = new Vector3(-39.0f, 0, 0);
		jumpRightVelocity = new Vector3(40.0f, 10.0f, -2.4f); 
		jumpLeftVelocity = new Vector3(40.0f, 10.0f, 2.35f); //2.5 es el límite
		speed=40.0f;
	}

	if(VariablesGlobales.nivel==3 && distanceTraveled >= 1500.0f)
	{
		jumpVelocity = new Vector3(35.0f, 10.0f, 0);
		stopvelocity = new Vector3(-34.0f, 0, 0);
		jumpRightVelocity = new Vector3(35.0f, 10.0f, -2.4f); 
		jumpLeftVelocity = new Vector3(35.0f, 10.0f, 2.35f); //2.5 es el límite
		speed=35.0f;
	}
	
	if(VariablesGlobales.nivel==3 && distanceTraveled >= 2000.0f)
	{
		jumpVelocity = new Vector3(40.0f, 10.0f, 0);
		stopvelocity = new Vector3(-39.0f, 0, 0);
		jumpRightVelocity = new Vector3(40.0f, 10.0f, -2.4f); 
		jumpLeftVelocity = new Vector3(40.0f, 10.0f, 2.35f); //2.5 es el límite
		speed=40.0f;
	}

	VariablesGlobales.puntuacion=J03MainS.Points;

	// The goal starts the fireworks and pausefinal once.
	if (LevelDone && !fireworksStarted) 
	{
		fireworksStarted = true;
		J03SoundS.fireworks = true;
		StartCoroutine("pausefinal");
	}

	// This updates last, so the checks above use the previous frame's value. It reads
	// localPosition, while the other checks read world position.
	distanceTraveled = transform.localPosition.x;
	}
	
	void OnCollisionEnter (Collision collision) 
	{
	
	// Landing after a jump restores the Z freeze and cancels most of the jump's forward push; a
	// contact while not jumping only marks the runner as grounded.
	if (jumping) 
	{
		rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
	}
	
	if (jumping)
	{
		rigidbody.AddForce(stopvelocity, ForceMode.VelocityChange);	
	}
			
	touchingPlatform = true;
	
	// Landing snaps z to a lane: between -2.5 and 2.5 goes to -0.15, above 2.5 to 4.8, below -2.5
	// to -5.1. A z of exactly 2.5 or -2.5 matches no range and is left unchanged.
	if(transform.position.z > -2.5f)
	{
		if(transform.position.z < 2.5)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, -0.15f);
		}
		
	}
	if(transform.position.z > 2.5f)	
	{
		transform.position = new Vector3(transform.position.x, transform.position.y, 4.8f);
	}
	if(transform.position.z < -2.5f)	
	{
		transform.position = new Vector3(transform.position.x, transform.position.y, -5.1f);
	}	
	
	jumping = false;
	
	}
	
	
	void OnCollisionExit () 
	{
		touchingPlatform = false;
	}
	
	void OnCollisionStay () 
	{
	
	
	touchingPlatform = true;
	
	}
	
	
	void OnTriggerEnter (Collider other) 
	{
		if (other.gameObject.CompareTag("Star") && other.GetComponent<J03StarS>() && !LevelDone) 
		{			
			other.GetComponent<J03StarS>().PickMeUp();
			J03MainS.sc.Pickup();
			
		}
		
		if (other.gameObject.CompareTag("Balloon")) 
		{
			distancetotamer -= 5.0f;
			distancewithoutballoon = transform.position.x;
			other.GetComponent<J03EBalloon>().Kill();
			J03SoundS.balloonpop=true;
		}	
				
		if (other.gameObject.CompareTag("Obstacle")) 
		{		
			// With x, z and the X/Z rotations frozen, the deadvelocity push can move the runner
			// only along y.
			rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
			Dead();
			
			rigidbody.AddForce(deadvelocity, ForceMode.VelocityChange);
		}
	}
	
	private void Dead()
	{
		// Setting jumping blocks any further jumps or running. Turning off the box collider ends
		// its contacts and triggers.
		dead = true;
		jumping = true;
		J03SoundS.dead=true;
		boxCol.enabled = false;
		StartCoroutine("pauseend");
	}
	

	IEnumerator pauseend()
	{
		yield return new WaitForSeconds(3.5f);		
		VariablesGlobales.star=0;
		VariablesGlobales.end=true;
	}
	
	IEnumerator pausefinal()
	{
		yield return new WaitForSeconds(0.5f);	

		//Se evalúa la puntuación para estrellas
		if(VariablesGlobales.puntuacion <=250)
		{
			VariablesGlobales.star=1;
		}

		if(VariablesGlobales.puntuacion > 250 && VariablesGlobales.puntuacion<=550)
		{
			VariablesGlobales.star=2;
		}
	
		if(VariablesGlobales.puntuacion >550)
		{
			VariablesGlobales.star=3;
		}

		VariablesGlobales.end = true;
		
		//Array para archivar datos
		if (VariablesGlobales.puntuacion > VariablesGlobales.saveData[2,VariablesGlobales.nivel-1])
		{
			Debug.Log("Supera récord");
			VariablesGlobales.saveData[2,VariablesGlobales.nivel-1] = VariablesGlobales.puntuacion;
			VariablesGlobales.saveDataS[2,VariablesGlobales.nivel-1] = VariablesGlobales.star;
			PlayerPrefs.SetInt("juego"+VariablesGlobales.juego+"_nivel"+VariablesGlobales.nivel, VariablesGlobales.puntuacion);
			PlayerPrefs.SetInt("juego"+VariablesGlobales.juego+"_nivel"+VariablesGlobales.nivel+"_star", VariablesGlobales.star);
		}
		
	}


}
