/*
 * Shows a random promo sprite on one Image and opens the store URL paired with it by index.
 */
using UnityEngine;
using UnityEngine.UI;

public class Promotion : MonoBehaviour {
	[Header("Root Image Promotions")]
	[SerializeField] Image images;
	[Header("Sprite for Image Promotions")]
	[SerializeField] Sprite[] sprite;
	[Header("Url Link Play Store")]
	[SerializeField] string[] url;
	string link;
	public static Promotion inc { get; private set; }
	void Awake (){
		if (!inc) { inc = this; }
	}
	public void RandomPromot(){
		// Sprite and url are parallel arrays, so url needs an entry for each sprite index.
		var index = Random.Range(0, sprite.Length);
		images.sprite = sprite[index];
		link = url [index];
	}
	public void DownloadThisGames(){
		// Link stays unset until RandomPromot has run.
		Application.OpenURL(link);
	}
}
