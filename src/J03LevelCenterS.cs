using UnityEngine;
using System.Collections.Generic;

  public class J03LevelCenterS : MonoBehaviour {
    public Transform prefab;
	private GameObject star;
	private GameObject cannon;
	private GameObject balloon;
	private GameObject barrier;
	private GameObject platform;
	
	
	//Cantidad de objectss totales
    public int numberOfObjects;
    //Espacio mínimo de huecos
	public int minGap;
    //Espacio máximo de huecos
	public int maxGap;
	//Espacio mínimo de cuerdas
	public int minRope;
    //Espacio máximo de cuerdas
	public int maxRope;
    //Margen izquierdo
    public float recycleOffset;
	//Probabilidad de que salga el objeto estrella
	public float starprob;
	//Probabilidad de que salga el objeto cañon
	public float cannonprob;
	//Probabilidad de que salga el objeto globo
	public float balloonprob;
	//Probabilidad de que salga la plataforma
    public float ropeprop;
    //Probabilidad de que salga un hueco
	public float gapprop;
    //Probabilidad de que aparezca la barrera
	public float barrierprob;
    //Propiedad para parar o no de dibujar
	public static bool Draw;



	private int contRope;
    //Contador para los espacios vacios
	private int contGap;
    //Posición siguiente
    private Vector3 nextPosition;
    //Cola que contiene los objectss que se mueven
    private Queue<Transform> objectQueue;
	//Referencia
	private Transform aux;
	//Llama al objeto final
	private GameObject end;
	//booleano para que solo salga un final
	private bool fin;
	//para saber cuando llegamos al final y no fabricamos mas cuerdas
	private bool finrope;

	/**********************************************Métodos principales***********************************************/
	
	// Start is called before the first frame update
    void Start() {
		contGap=0;
        contRope=0;
		// Draw is static and shared by every instance, so it is reset here on each Start.
		Draw = true;
		fin=false;
		finrope=false;
		// Inicioa la cola de los objectss y los instancia, fabrica y comprueba
		objectQueue = new Queue<Transform> (numberOfObjects);
        for (int i = 0; i < numberOfObjects; i++) {
            objectQueue.Enqueue((Transform) Instantiate(prefab));
        }
        // Rope laying starts from this object's local position.
        nextPosition = this.transform.localPosition;
        for (int i = 0; i < numberOfObjects; i++) {
            InitRope();
        }
    }

    // Update is called once per frame
    void Update() {
		

		//Vemos si el objeto mas antiguo esta fuera de la pantalla por la izquierda, en ese caso lo reciclamos
        if (objectQueue.Peek().localPosition.x + recycleOffset < J03RunnerS.distanceTraveled && !J03RunnerS.dead) {
			
			// Only the oldest segment is checked, so at most one segment is recycled per frame.
			// The queue is kept in left-to-right order, so its front is always the leftmost
			// segment.
			Recycle();
        }

		//si estamos en el nivel 1 y hemos avanzado lo suficiente, instanciamos el final y marcamos la variable bool a true para que no vuelva a instanciarse
		if (VariablesGlobales.nivel == 1 && J03RunnerS.distanceTraveled >= 1400 && !J03RunnerS.dead && !fin) 
		{
			end = (GameObject) Instantiate (Resources.Load ("end"));
			// The finish sits 160 units ahead of the player. fin makes sure it is created only
			// once per scene.
			end.transform.position = new Vector3 (J03RunnerS.distanceTraveled+160, end.transform.position.y, end.transform.position.z);
			fin = true;
			
		}

		//si estamos en el nivel 2 y hemos avanzado lo suficiente, instanciamos el final y marcamos la variable bool a true para que no vuelva a instanciarse
		if (VariablesGlobales.nivel == 2 && J03RunnerS.distanceTraveled >= 1900 && !J03RunnerS.dead && !fin) 
		{
			end = (GameObject) Instantiate (Resources.Load ("end"));
			end.transform.position = new Vector3 (J03RunnerS.distanceTraveled+160, end.transform.position.y, end.transform.position.z);
			fin = true;
			
		}

		//si estamos en el nivel 3 y hemos avanzado lo suficiente, instanciamos el final y marcamos la variable bool a true para que no vuelva a instanciarse
		if (VariablesGlobales.nivel == 3 && J03RunnerS.distanceTraveled >= 2400 && !J03RunnerS.dead && !fin) 
		{
			end = (GameObject) Instantiate (Resources.Load ("end"));
			end.transform.position = new Vector3 (J03RunnerS.distanceTraveled+160, end.transform.position.y, end.transform.position.z);
			fin = true;
			
		}

		//cuando lleguemos al niel 1 indicarmos que no se crea mas cuerda
		if (VariablesGlobales.nivel == 1 && J03RunnerS.distanceTraveled >= 1350 && !J03RunnerS.dead) 
		{
			
			// finrope is never cleared in Update. For each level, rope stops 50 units before the
			// finish is spawned: 1350 against 1400, 1850 against 1900, and 2350 against 2400.
			finrope = true;
			
		}

		//cuando lleguemos al niel 2 indicarmos que no se crea mas cuerda
		if (VariablesGlobales.nivel == 2 && J03RunnerS.distanceTraveled >= 1850 && !J03RunnerS.dead) 
		{
			
			finrope = true;
			
		}

		//cuando lleguemos al niel 3 indicarmos que no se crea mas cuerda
		if (VariablesGlobales.nivel == 3 && J03RunnerS.distanceTraveled >= 2350 && !J03RunnerS.dead) 
		{
			
			finrope = true;
			
		}

	}//Fin Update( )

	/**********************************************Método InitRope( )***********************************************/

    private void InitRope() {
       // Saca de la cola y recoloca en la posición que le corresponde
        Transform o = objectQueue.Dequeue();
		// Start lays every pooled segment end to end here, before any gaps exist.
		aux=o;
        o.localPosition = nextPosition;
        nextPosition.x += o.localScale.x * 1.4f;

        objectQueue.Enqueue(o);
    }

	/**********************************************Método Recycle( )***********************************************/
	//método para crear la cuerda, el hueco, la estrella, el globo, el cañon y las plataformas
    private void Recycle()
	{
		
        // Saca de la cola y recoloca en la posición que le corresponde
        Transform o = objectQueue.Dequeue();
        o.localPosition = nextPosition;

		//relacionado con la instanciación de la cuerda
		if (Draw) {

			//si contador de cuerda es inferior a mínimo, crear cuerda
			if (contRope < minRope)
            {
                contRope++;
				if (finrope==false) 
				{
				  o.renderer.enabled=true;	
				}
				else
				{
				  o.renderer.enabled=false;	
				}
				if (finrope==false)
				{
				 o.transform.gameObject.GetComponent<BoxCollider>().enabled = true;
				}
				else
				{
				 o.transform.gameObject.GetComponent<BoxCollider>().enabled = false;	
				}
			}

			//si superamos el máximo de cuerdas creamos hueco
			else if(contRope > maxRope && (J03LevelLeftS.Draw == true || J03LevelRightS.Draw == true)){
				// contRope can reach maxRope + 1 before the gap is forced. With maxRope 5, a rope
				// run is at most 6 segments long.
				contRope=0;
				// Once Draw is false, the Draw == false block below runs on this same segment in
				// the same call. The segment that opens a gap is therefore already handled as a
				// gap segment.
				Draw=false;
				if (finrope==false) 
				{
					platform=(GameObject) Instantiate (Resources.Load ("Platform"));
				}
				if (finrope==false)
				{
					// The platform goes 3 units left of and 44.9 units below the segment where the
					// gap begins or ends. The position is set under the same finrope check as the
					// Instantiate, so it is applied only to a platform created in this call.
					platform.transform.position = new Vector3(o.transform.position.x-3, o.transform.position.y-44.9f, o.transform.position.z); 
				}
			}

			//instanciación de hueco
			else if(Random.value > ropeprop && (J03LevelLeftS.Draw == true || J03LevelRightS.Draw == true))
			{
				contRope=0;
				Draw=false;
				if (finrope==false) 
				{
					platform=(GameObject) Instantiate (Resources.Load ("Platform"));
				}
				if (finrope==false)
				{
					platform.transform.position = new Vector3(o.transform.position.x-3, o.transform.position.y-44.9f, o.transform.position.z); 
				}
				
			}

			//creando nueva cuerda
			else
			{
				
				contRope++;
				if (finrope==false) 
				{
				   o.renderer.enabled=true;
				}
				else
				{
				   o.renderer.enabled=false;
				}
				if (finrope==false)
				{
					o.transform.gameObject.GetComponent<BoxCollider>().enabled = true;
				}
				else
				{
				 o.transform.gameObject.GetComponent<BoxCollider>().enabled = false;
				}
			}
		}
		


		//relacionado con la instanciación de los huecos
		if (Draw == false)
		{
			//si aun no hemos alcanzado el minimo de huecos, lo seguimos creando
			if (contGap < minGap) 
			{
				
				contGap++;
				o.renderer.enabled = false;
				o.transform.gameObject.GetComponent<BoxCollider>().enabled = false;
			}

			//si nos pasamos del maximo de huecos, terminamos el hueco y volvemos a dibujar cuerda
			else if(contGap > maxGap)
			{
				contGap = 0;
				Draw = true;
				if (finrope==false) 
				{
					o.renderer.enabled=true;
				}
				else
				{
					o.renderer.enabled=false;
				}
				
				o.transform.gameObject.GetComponent<BoxCollider>().enabled = !finrope;
				if (finrope==false) 
				{
					platform=(GameObject) Instantiate (Resources.Load ("Platform"));
				}
				if (finrope==false)
				{
					platform.transform.position = new Vector3(o.transform.position.x-3, o.transform.position.y-44.9f, o.transform.position.z); 
				}
				
			}

			//sino, si sale random dejamos de dibujar huecos y empezamos a dibujar cuerda
			else if(Random.value > gapprop)
			{
				contGap = 0;
				Draw = true;
				o.renderer.enabled = !finrope;
				o.transform.gameObject.GetComponent<BoxCollider>().enabled = !finrope;
				if (finrope==false) 
				{
					platform=(GameObject) Instantiate (Resources.Load ("Platform"));
				}
				if (finrope==false)
				{
					platform.transform.position = new Vector3(o.transform.position.x-3, o.transform.position.y-44.9f, o.transform.position.z); 
				}
				
			}
			//sino continuamos con los huecos
			else
				{
				contGap++; 
				o.renderer.enabled = false;
				o.transform.gameObject.GetComponent<BoxCollider>().enabled = false;
			}
		}
	

		//Relacionado con la instanciación de la estrella
		if (Random.value > starprob && Draw == true && o.renderer.enabled == true && finrope==false) 
		{
			
			star = (GameObject) Instantiate (Resources.Load ("Star"));
			star.transform.position = new Vector3 (o.transform.position.x, o.transform.position.y + 2.0f, o.transform.position.z);
			
		} 

		//Relacionado con la instanciación del cañon y del globo
		else 
		{
			//Controlador de instanciación del cañon, como máximo 1 cañon
			if (Random.value > cannonprob && Draw == true && o.renderer.enabled == true && J03MainS.ControlCannon<1 && finrope==false) 
			{
				
				cannon = (GameObject) Instantiate (Resources.Load ("canonLow"));
				cannon.transform.position = new Vector3 (o.transform.position.x, o.transform.position.y + 0.5f, o.transform.position.z - 0.5f);
				// The caps depend on J03MainS counters, which this class only ever increments.
				J03MainS.ControlCannon = J03MainS.ControlCannon+1;
				

			}

			//Controlador de instanciación del globo, como máximo 2 globos
			else if (Random.value > balloonprob && Draw == true && o.renderer.enabled == true && J03MainS.ControlBalloon<2 && finrope==false)
			{
				
			    balloon = (GameObject) Instantiate (Resources.Load ("Balloon"));
				balloon.transform.position = new Vector3 (o.transform.position.x, o.transform.position.y, o.transform.position.z); 
				J03MainS.ControlBalloon = J03MainS.ControlBalloon+1;


			}


		}

        // Segments are spaced at 1.4 times their x scale. For example, a scale of 10 puts the next
        // slot 14 units further on.
        nextPosition.x += o.localScale.x * 1.4f;

        // Putting the segment back keeps the queue at numberOfObjects items. If numberOfObjects is
        // 0, Peek in Update throws on the first frame.
        objectQueue.Enqueue(o);


    }//Fin Recycle( )
}
