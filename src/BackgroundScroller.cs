using UnityEngine;

public class BackgroundScroller : MonoBehaviour {
	[Header("Kecepatan Scroll Background")]
	[SerializeField]
	private float speed;
	private Renderer render;
	private float scroll;


	// Use this for initialization
	void Start () {
		render =  GetComponent<Renderer> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Speed is added once per frame; subtracting one keeps the offset within (0, 1] instead of
		// growing.
		scroll += speed;
		if (scroll > 1)
			scroll -= 1;
		render.material.mainTextureOffset = new Vector2 (scroll, 0);
	}
}
