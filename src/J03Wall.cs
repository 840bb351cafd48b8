using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Keeps a fixed pool of segments laid end to end and moves the rearmost one to the front as the
/// runner passes.
/// </summary>
public class J03Wall : MonoBehaviour
{	
    /// <summary>
    /// The prefab's texture is set before each clone, so each clone starts with one of the two
    /// textures picked at random.
    /// </summary>
    public Transform prefab; //se toma la variable del prefab
    public int numberOfObjects; //Número de ladrillos de momento 20 por el tamaño en Unity
		public float recycleOffset; //se toma la variable de la distancia donde reubicar los ladrillos 30
	    public Texture2D text1;
		public Texture2D text2;
		
	  private int aux;
    private Vector3 nextPosition; //Posición donde colocar el siguiente ladrillo
    private Queue<Transform> objectQueue; //Se utiliza un FIFO para almacenar la cola de objetos ladrillos
    void Start()
    {
			
        this.objectQueue = new Queue<Transform>(this.numberOfObjects);//inicializamos el objectqueue con el tamaño de la pila o lista de objetos que le especificamos

        for (int i = 0; i < this.numberOfObjects; i++)//Inicializar el FIFO con el numero de ladrillos especificado
        {
			
				// Random.value·2 ≤ 1 chooses text1 about half the time.
				if(Random.value*2 <= 1) //Aleatorio entre dos texturas
				{
					 prefab.renderer.material.mainTexture = text1;
				}
				else
				{
					 prefab.renderer.material.mainTexture = text2;
				}
					
            this.objectQueue.Enqueue((Transform)Transform.Instantiate(this.prefab));//Itinciamos el prefab
				
        }
		
        // The first segment starts at this object's local position.
        this.nextPosition = this.transform.localPosition;//Guardamos la posición del segmento inicial
		
        for (int i = 0; i < this.numberOfObjects; i++) //Recorremos la cola de prefabs 
        {
			
            this.InitRope();//Colocamos los ladrillos en la nueva posición
			
        }
		 
    }
	
    void Update()//No se utiliza FixedUpdate debido a que la función de actualizar posición depende de la distancia recorrida y no de la física
    {
			
			 // numberOfObjects must be at least 1, because Peek on an empty queue throws. Only one
			 // segment is recycled per frame, and recycling stops once the runner is dead.
			 if(this.objectQueue.Peek().localPosition.x + this.recycleOffset < J03RunnerS.distanceTraveled && !J03RunnerS.dead)  //Se comprueba si el primer objeto de la pila +offset tiene que estar antes que la posición actual
                this.Recycle(); //Llamada a la función recycle para reubicarlo


    }
	
	void InitRope() //Función que inicializa la cuerda
    {
			
  		// The queue front is always the rearmost segment, because segments are taken from the
  		// front and re-added at the back.
  		Transform o = this.objectQueue.Dequeue();//Se obtiene el signiente objeto de la cola
				
      o.localPosition = this.nextPosition;//En la posición especificada de la cola

      // A segment's x scale is its length. With a scale of 30, the next one starts 30 units
      // further on.
      this.nextPosition.x += o.localScale.x;//Y añadimos la  siguiente posición x para el siguiente objeto

      this.objectQueue.Enqueue(o);//Y ponemos al final de la cola
			
    }
	
	void Recycle()//Recicla la pila de objetos para volver a colocarlo al final de la pila
    {
			
		Transform o = this.objectQueue.Dequeue();//Obtenemos el siguiente objeto de la pila

			if(Random.value*2 <= 1) //Aleatorio entre dos texturas
			{
				o.renderer.material.mainTexture = text1;
			}
			else
			{
				o.renderer.material.mainTexture = text2;
			}
			o.localPosition = this.nextPosition; //se establece la posición original del objeto		
			this.nextPosition.x += o.localScale.x; //se le aumenta la posición x
			this.objectQueue.Enqueue(o);//llevamos el objeto al final de la pila

    }
		
}
