/*
 * Drives one monkey that appears above the track with a message. Start creates its label, rolls
 * aux from 0 to 9, which picks both the animation and the text, and works out the distance left
 * for the current level. Update keeps it 10 units behind the runner for about 5 seconds and
 * removes it, with its label, once the runner passes it by more than 10 units.
 */
using UnityEngine; 
using System.Collections; 

public class J03MonkeyS : MonoBehaviour {
	GameObject thisGameObject;
	bool FollowClown;
	Vector3 position;
	public GameObject Text;
	int aux, distance;

	void Awake () 
	{		
		FollowClown = true;
		thisGameObject = gameObject;		
	}

	void Start ()
	{		
		J03SoundS.monkey = true;

		Text = (GameObject)Instantiate(Resources.Load("Label"));

		aux = Mathf.FloorToInt(Random.value * 10.0f);

		if(VariablesGlobales.nivel == 1)
		{
		// For example, on level 2 with 1493.7 travelled, this gives floor(506.3) = 506 metres.
		distance = Mathf.FloorToInt(1500.0f - J03RunnerS.distanceTraveled);
		}

		if(VariablesGlobales.nivel == 2)
		{
		distance = Mathf.FloorToInt(2000.0f - J03RunnerS.distanceTraveled);
		}

		if(VariablesGlobales.nivel == 3)
		{
		distance = Mathf.FloorToInt(2500.0f - J03RunnerS.distanceTraveled);
		}

		// Being within 10 units of the tamer overrides the roll and gives the warning animation
		// and the warning text.
		if (J03RunnerS.distancetotamer <= 10.0f)
		{		
			animation.Play("BadMonkey");
		}
		else
		{		
			switch(aux)
			{
			case 0: 		
				animation.Play("DistanceMonkey");
				break;
			case 1: 
				animation.Play("Good1Monkey");
				break;
			case 2: 	
				animation.Play("DistanceMonkey");
				break;
			case 3: 
				animation.Play("Good2Monkey");
				break;
			case 4: 		
				animation.Play("DistanceMonkey");
				break;
			case 5: 
				animation.Play("Good1Monkey");
				break;
			case 6: 		
				animation.Play("DistanceMonkey");
				break;
			case 7: 
				animation.Play("Good2Monkey");
				break;
			case 8: 		
				animation.Play("DistanceMonkey");
				break;
			case 9: 
				animation.Play("Good1Monkey");
				break;		
			}
			}
	}
			
		
	void Update ()
	{
		position.x = J03RunnerS.PosRunner.x - 10.0f;
		position.y = 11.0f;
		position.z = -3.5f;

		if (FollowClown & !J03RunnerS.dead)
		{			
			// t is deltaTime × 500, which Lerp clamps to 1 whenever a frame lasts 2 ms or more, so
			// the monkey is simply placed at the target.
			transform.position = Vector3.Lerp(transform.position, position, Time.deltaTime * 500.0f);

			// Each following frame starts another pair of coroutines, so the text is rewritten
			// from 2.5 s on, and the first pausefollow to finish stops following at about 5 s.
			StartCoroutine ("pausetext");
			StartCoroutine ("pausefollow");
		}

		if (!J03RunnerS.dead)
		{			
			if (thisGameObject.transform.position.x + 10.0f < J03RunnerS.PosRunner.x)
			{
				Kill ();
			}			
		}
	}

	public void Kill()
	{
		thisGameObject.tag = "Untagged";
		Destroy(thisGameObject);
		Destroy(Text);
	}	

	IEnumerator pausefollow()
	{
		yield return new WaitForSeconds (5.0f);
		FollowClown = false;
	}

	IEnumerator pausetext()
	{
		yield return new WaitForSeconds (2.5f);

		if (J03RunnerS.distancetotamer <= 10.0f)
		{		
			Text.guiText.text = " DANGER!!!";
		}
		else
		{
		// The mapping differs from the animation's: aux 3 plays Good2Monkey but shows the
		// distance.
		switch(aux)
		{
		case 0: 			
			Text.guiText.text = distance.ToString () + " M. \n TO GOAL!!";
			break;
		case 1: 
			Text.guiText.text = " WELL \n DONE!!";
			break;
		case 2: 			
			Text.guiText.text = distance.ToString () + " M. \n TO GOAL!!";
			break;
		case 3: 
			Text.guiText.text = distance.ToString () + " M. \n TO GOAL!!";
			break;
		case 4: 			
			Text.guiText.text = distance.ToString () + " M. \n TO GOAL!!";
			break;
		case 5: 
			Text.guiText.text = " VERY \n GOOD!!";
			break;
		case 6: 			
			Text.guiText.text = " COME \n ON!!";
			break;
		case 7: 
			Text.guiText.text = distance.ToString () + " M. \n TO GOAL!!";
			break;
		case 8: 			
			Text.guiText.text = distance.ToString () + " M. \n TO GOAL!!";
			break;
		case 9: 
			Text.guiText.text = " WAW!!";
			break;		
		}
		}
	}		
}
