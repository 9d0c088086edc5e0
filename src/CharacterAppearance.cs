/*
 * Drives a character's walk animation from how far its transform moved each physics step. It also
 * swaps the sprite the animator picked for the sprite of the same name from a chosen sheet. Awake
 * loads the sheet, and FixedUpdate turns the position change into animator speed and orientation.
 * LateUpdate runs after animation, so the swapped sprite is the one that gets drawn.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class CharacterAppearance : MonoBehaviour
{
    public static CharacterAppearance instance;
    public Transform tf;
    public Vector2 movement;
    public Animator animator;
    public SpriteRenderer spriteRenderer;
    public string SpriteSheetName;
    private Vector2 previousPosition;

    private string LoadedSpriteSheetName;
    private Dictionary<string, Sprite> spriteSheet;

    private void Awake()
    {
        instance = this;
        // Seeding with the current position makes the first FixedUpdate delta zero rather than the
        // distance from the origin.
        previousPosition = tf.position;
        LoadSpriteSheet();
        animator.SetFloat("speed", 0);
        animator.SetInteger("orientation", 4);
    }

    void Update()
    {

    }

    private void FixedUpdate()
    {
        movement.x = tf.position.x - previousPosition.x;
        movement.y = tf.position.y - previousPosition.y;
        previousPosition = tf.position;
        animationUpdate();
    }

    void LateUpdate()
    {
        // Reloads only when SpriteSheetName has changed since the last load, so sheets can be
        // switched at runtime.
        if (LoadedSpriteSheetName != SpriteSheetName)
        {
            LoadSpriteSheet();
        }
        // Looks up the animator's current sprite by name, so every sprite name the animation uses
        // must exist in the loaded sheet, or the dictionary indexer throws.
        spriteRenderer.sprite = spriteSheet[spriteRenderer.sprite.name];
    }

    public void animationUpdate()
    {
        animator.SetFloat("speed", Mathf.Abs(movement.x) + Mathf.Abs(movement.y));
        if (movement.x > 0)
        {
            animator.SetInteger("orientation", 6);
        }

        if (movement.x < 0)
        {
            animator.SetInteger("orientation", 2);
        }

        // The vertical checks run after the horizontal ones, so on a diagonal the vertical
        // orientation wins. With zero movement the orientation stays as it was.
        if (movement.y > 0)
        {
            animator.SetInteger("orientation", 0);
        }

        if (movement.y < 0)
        {
            animator.SetInteger("orientation", 4);
        }
    }

    void LoadSpriteSheet()
    {
        var folderName = "Characters/";
        var sprites = Resources.LoadAll<Sprite>(folderName + SpriteSheetName + "/spritesheet");
        // When the named sheet yields no sprites, the chara_01 sheet is loaded instead.
        if (sprites.Count() == 0)
        {
            sprites = Resources.LoadAll<Sprite>(folderName + "chara_01" + "/spritesheet");
        }
        // ToDictionary throws if two sprites in the sheet share a name.
        spriteSheet = sprites.ToDictionary(x => x.name, x => x);
        LoadedSpriteSheetName = SpriteSheetName;
    }
}
