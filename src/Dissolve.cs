/*
 * DissolveAndDestroy is sent by name from components such as Car. It swaps every material under
 * this object to dissolveShader with one shared random texture, moves the dissolve value over one
 * second of frame time, then destroys the object 0.4 s later. With bDissolveForward the value runs
 * from 0 up to 1; otherwise it falls from 1 to 0.
 */
using UnityEngine;
using System.Collections;

public class Dissolve : MonoBehaviour {
	
	public Texture2D[] dissolveTextures;
	public Shader dissolveShader;
	public string dissolveShaderTextureName;
	public string dissolveShaderValueName;
	Material[] materials;
	
	public bool bDissolveForward = false;
	
	private bool bDestroyAfterDissolve = true;
	
	public void DissolveAndDestroy() {
		bDestroyAfterDissolve = true;
		StartCoroutine(DissolveSelf());
	}
	
	IEnumerator DissolveSelf() {
		Texture2D rndDissolveTex = null;
		if(dissolveTextures != null && dissolveTextures.Length > 0)
			rndDissolveTex = dissolveTextures[Random.Range(0,dissolveTextures.Length)];
		
		Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>(true);
		int ind = 0;
		foreach(Renderer r in renderers) {
			// The first pass counts materials to size the array. Reading materials gives each
			// renderer its own instances, so shared materials are left untouched.
			ind += r.materials.Length;	
		}
		materials = new Material[ind];
		
		ind = 0;
		foreach(Renderer r in renderers) {
			
			foreach(Material m in r.materials) {
				m.shader = dissolveShader;
				m.SetTexture(dissolveShaderTextureName,rndDissolveTex);
				materials[ind] = m;
				materials[ind].SetFloat(dissolveShaderValueName,(bDissolveForward) ? 0 : 1);
				ind++;
			}
			
		}
		
		if(bDissolveForward) {
			float localTimer = 0;
			// Example: at 60 fps each step adds about 0.0167, so the value reaches 1 after about
			// 60 frames. The clamp makes the last value exactly 1.
			while(localTimer < 1) {
				localTimer += Time.deltaTime;
				if(localTimer > 1) {
					localTimer = 1;	
				}
				
				yield return new WaitForEndOfFrame();
				
				for(int i = 0 ; i < materials.Length ; i++) {
					materials[i].SetFloat(dissolveShaderValueName,localTimer);
				}
			}
		}
		else {
			float localTimer = 1;
			while(localTimer > 0) {
				localTimer -= Time.deltaTime;
				if(localTimer < 0) {
					localTimer = 0;	
				}
				
				yield return new WaitForEndOfFrame();
				
				for(int i = 0 ; i < materials.Length ; i++) {
					materials[i].SetFloat(dissolveShaderValueName,localTimer);
				}
			}
		}
		
		if(bDestroyAfterDissolve) {
			Invoke("DestroySelf",0.4f);
		}
	}
	
	// Use this for initialization
	void Start () {
	}
	
	void DestroySelf() {
		Destroy(this.gameObject);	
	}
}
