/*
 * Stores a shop cube's texture, price and starting scale. setTexture relies on the renderer that
 * Awake caches.
 */
using UnityEngine;

public class ShopCube : MonoBehaviour {

	Renderer cubeRenderer;

	public Texture cubeTexture;
	public int textureID;
	public int price;
	public bool unlocked;

	public Vector3 originalScale;
	
	
	void Awake ()
	{
		cubeRenderer = GetComponentInChildren<MeshRenderer>();

		originalScale = transform.localScale;

	}

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void setTexture(Texture texture)
	{
		cubeTexture = texture;
		// Setting .material gives this renderer its own material copy, so other cubes keep their
		// texture.
		cubeRenderer.material.mainTexture = texture;
	}

	public void setPrice(int value)
	{
		price = value;
	}

}
