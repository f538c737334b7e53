/*
 * Downloads a skin image by username and puts it on every material in charMats. GetSkin uses the
 * name typed in the label. GetSkinRandom first reads a name from one page's title, and if that
 * skin fails it scrapes names from a listing page and tries one of them. ApplySkin's bool result
 * is what triggers that fallback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LoadSkin : MonoBehaviour {
	
	public UILabel username;
	public UILabel errorLabel;
	public Material[] charMats;
	
	private Texture2D oldTexture;
	
	private bool bFirst = true;
	
	void Start()
	{
		// Keeps the first material's texture so ApplicationQuit can put it back on every material.
		oldTexture = (Texture2D)charMats[0].mainTexture;
	}
	
	void Awake()
	{
	}
	
	void ApplicationQuit()
	{
		foreach(Material m in charMats)
		{
			m.mainTexture = oldTexture;
		}
	}
	
	void Clicked()
	{
		StartCoroutine(GetSkin(username.text));
	}
	
	void ClickedRandom()
	{
		StartCoroutine(GetSkinRandom());
	}
	
	IEnumerator GetSkin(string name)
	{
		WWW url = new WWW("http://skins.minecraft.net/MinecraftSkins/" + name + ".png");
		
		yield return url;
		
		ApplySkin(name, url);
	}
	
	IEnumerator GetSkinRandom()
	{
		WWW rndChar = new WWW("http://randomplayer.example/player/random");
		
		yield return rndChar;
		
		string randomUsername = string.Empty;
		
		if (rndChar.text.IndexOf(" - Player: ") >= 0)		
		{
			// The marker is 11 characters long, so Remove drops everything through it: "... -
			// Player: Name</title>" leaves "Name</title>".
			randomUsername = rndChar.text.Remove(0, rndChar.text.IndexOf(" - Player: ") + 11);
			if(randomUsername.IndexOf("</title>") >= 0)
			{
				randomUsername = randomUsername.Substring(0, randomUsername.IndexOf("</title>"));
			}
		}
		
		WWW url = new WWW("http://skins.minecraft.net/MinecraftSkins/" + randomUsername + ".png");
		
		yield return url;
		
		if(!ApplySkin(randomUsername, url))
			{
				url = new WWW("http://www.glizer.net/users/index.php?warned=0&search=0&start=" + Random.Range(0, 34000));
				
				yield return url;
				
				string data = url.text;
				
				List<string> names = new List<string>();
				
				for(int i = 0; i < 1; i++)
				{
					int startIndex;
					int endIndex = data.IndexOf("</a></td><td></td><td>Warned");
					
					startIndex = endIndex;
					
					if(endIndex != -1)
					{
						for(int j = 0; j < 200; j++)
						{
							if(data[endIndex-j] == '>')
							{
								// j is the distance back to the nearest '>', and the name starts
								// just after it: with '>' 5 characters back, startIndex = endIndex
								// - 4, which gives a 4-character name.
								startIndex = endIndex - (j-1);
								break;
							}
						}
						
						if(startIndex != endIndex)
						{
							names.Add(data.Substring(startIndex, endIndex - startIndex));
							
							data = data.Substring(endIndex + 30);	
						}
					}
				}
				
				if(names.Count > 0)
				{
				
					// Integer Random.Range excludes its upper bound, so the index is always valid.
					string name = names[Random.Range(0, names.Count)];
						
					url = new WWW("http://skins.minecraft.net/MinecraftSkins/" + name + ".png");
					
					yield return url;
					
					ApplySkin(name, url);
				}
		}
	}
	
	bool ApplySkin(string name, WWW url)
	{
		// An empty name leaves the label unchanged and counts as a failure.
		if(!string.IsNullOrEmpty(name))
			username.text = name;
		else
			return false;
		
		if(string.IsNullOrEmpty(url.error) && url.texture != null)
		{
			foreach(Material m in charMats)
			{
				m.mainTexture = url.texture;
				// Point filtering keeps the low-resolution skin's pixels sharp.
				m.mainTexture.filterMode = FilterMode.Point;
			}
			errorLabel.gameObject.SetActive(false);
			return true;
		}
		
		else
		{
			errorLabel.gameObject.SetActive(true);
			return false;
		}
	}
}
