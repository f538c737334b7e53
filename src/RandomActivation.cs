/*
 * Keeps one randomly picked object active at a time, switching after a random wait within
 * minMaxChangeRate. Each switch stops the current particles, deactivates it, then activates a new
 * pick after delayInbetween.
 */
using UnityEngine;
using System.Collections;

public class RandomActivation : MonoBehaviour {

	public GameObject[] objects;
	public float delayInbetween;
	public Vector2 minMaxChangeRate = new Vector2(3.0f, 6.0f);
	GameObject currentActive;

	void OnEnable()
	{
		StartCoroutine(EnableNext(Random.Range(minMaxChangeRate.x,minMaxChangeRate.y)));
	}

	/// <summary>
	/// Disabling stops the coroutine chain, so the active object is turned off here and OnEnable
	/// starts a fresh chain.
	/// </summary>
	void OnDisable()
	{
		if( currentActive != null )
		{
			currentActive.SetActive(false);
			currentActive = null;
		}
	}

	IEnumerator EnableNext(float rndTime)
	{
		yield return new WaitForSeconds(rndTime);

		if( currentActive != null )
			DisableCurrent();

		yield return new WaitForSeconds(delayInbetween);
		currentActive = objects[Random.Range(0,objects.Length)];
		currentActive.SetActive(true);
		StartCoroutine(EnableNext(Random.Range(minMaxChangeRate.x,minMaxChangeRate.y)));
	}

	void DisableCurrent()
	{
		if(currentActive != null)
		{
			ParticleSystem[] emitters = currentActive.GetComponentsInChildren<ParticleSystem>();
			ParticleEmitter[] emits = currentActive.GetComponentsInChildren<ParticleEmitter>();
			
			if(emitters != null || emits != null)
			{
				foreach(ParticleSystem pe in emitters)
					pe.Stop(true);
				
				foreach(ParticleEmitter pe in emits)
					pe.emit = false;
				
				
				// Deactivation comes at 90% of the gap, e.g. 1.8 s for a 2 s delay, before the
				// next pick appears.
				StartCoroutine(DisableObject(currentActive, delayInbetween - (delayInbetween * 0.1f)));
			}
			else
			{
				currentActive.SetActive(false);
			}
		}
	}

	IEnumerator DisableObject(GameObject go, float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		ParticleSystem[] emitters = go.GetComponentsInChildren<ParticleSystem>();
		ParticleEmitter[] emits = go.GetComponentsInChildren<ParticleEmitter>();

		if(emitters != null || emits != null)
		{
			// Emission is restarted before deactivating, so the object emits again the next time
			// it is activated.
			foreach(ParticleSystem pe in emitters)
				pe.Play(true);
			
			foreach(ParticleEmitter pe in emits)
				pe.emit = true;
		}

		go.SetActive(false);
	}
}
