using UnityEngine;

/// <summary>
/// Moves between store pages with wraparound: every tween is played in reverse, then the chosen
/// page is played forward.
/// </summary>
public class StoreChangePage : MonoBehaviour {
	
	public TweenPosition[] pages;
	private int nPage = 0;
	
	void ChangePageRight()
	{
		foreach(TweenPosition tp in pages)
		{
			tp.Play(false);
		}
		
		nPage++;
		
		// With 3 pages, going right from page 2 wraps to page 0.
		if(nPage > pages.Length-1)
			nPage = 0;
		
		pages[nPage].Play(true);
	}
	
	void ChangePageLeft()
	{
		foreach(TweenPosition tp in pages)
		{
			tp.Play(false);
		}
		
		nPage--;
		
		if(nPage < 0)
			nPage = pages.Length-1;
		
		pages[nPage].Play(true);
	}
}
