/*
 * Places the princess sprite at Posx, Posy on its first Update, and in Start picks ten random
 * firework positions in advance. Final spawns the fireworks at those positions only while
 * xa.LevelDone is still false. Every call raises SoundS.boolfireworks, StormS.finish and
 * PrincessAnims.libre, and sets xa.LevelDone.
 */
using System;
using UnityEngine;

public class PrincessS : MonoBehaviour
{
	// Private variables (cannot be changed in Unity)
	private GameObject thisGameObject;
	private Renderer thisRenderer;
	private OTAnimatingSprite mySprite;
	private bool show;
	/// <summary>
	/// Only the first numberFW slots of the 100-slot arrays are used, so the value must stay at
	/// most 100.
	/// </summary>
	private int numberFW = 10;
	private int[] FWx = new int[100];
	private int[] FWy = new int[100];
	private GameObject[] FW = new GameObject[100];

	// Public variables (can be changed in Unity)
	public float Posx;
	public float Posy;
	public int facingDir = 4;

    private void Awake()
    {
        this.thisGameObject = this.gameObject;
        this.thisRenderer = this.renderer;
    }

    private void Start()
    {
        this.show = true;
        this.mySprite = base.GetComponent<OTAnimatingSprite>();
        for (int i = 0; i < this.numberFW; i++)
        {
            // Integer Random.Range excludes its upper bound, so x runs from -5 to 4 and y, set
            // below, from 335 to 344.
            this.FWx[i] = UnityEngine.Random.Range(-5, 5);
        }
        for (int j = 0; j < this.numberFW; j++)
        {
            this.FWy[j] = UnityEngine.Random.Range(335, 345);
        }
    }

    public void Update()
    {
        if (this.show)
        {
            Vector3 position = new Vector3(this.Posx, this.Posy, 0f);
            this.mySprite.transform.position = position;
            this.show = false;
        }
    }

    public void Final()
    {
        if (!xa.LevelDone)
        {
            for (int i = 0; i < this.numberFW; i++)
            {
                this.FW[i] = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("J01/Fireworks"));
                this.FW[i].GetComponent<FireWorksS>().Posx = this.FWx[i];
                this.FW[i].GetComponent<FireWorksS>().Posy = this.FWy[i];
            }
        }
        SoundS.boolfireworks = true;
        StormS.finish = true;
        PrincessAnims.libre = true;
        xa.LevelDone = true;
    }
}
