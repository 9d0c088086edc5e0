/*
 * From Start onward, gives the tilemap renderer's material a random opaque color ten times a
 * second, forever.
 */
using UnityEngine;
using UnityEngine.Tilemaps;
using System.Collections;

public class TileColorChanger : MonoBehaviour
{
	private TilemapRenderer tilemapRenderer;

	void Start()
	{
		tilemapRenderer = GetComponent<TilemapRenderer>();
		StartCoroutine(ChangeTilemapColor());
	}

	IEnumerator ChangeTilemapColor()
	{
		while (true)
		{
			var randomColor = new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f), 1f);
			// Reading material gives this renderer its own material instance.
			tilemapRenderer.material.color = randomColor;
			yield return new WaitForSeconds(0.1f);
		}
	}
}
