/*
 * Scene tests for camera, rendering and appearance components: each builds its objects with the
 * SceneTest helpers, advances the scene with Frame() or Run(seconds), then checks positions,
 * materials, textures and animator values. Get reads a private member by name, as with Material's
 * m_Textures, so renaming such a field breaks these tests.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using Xunit;

public class CameraAndRenderingTests : SceneTest
{
    /// <summary>
    /// Tagged MainCamera, the tag Unity's Camera.main looks up; the start position is what later
    /// asserts compare against.
    /// </summary>
    static Camera MainCamera(Vector3 position)
    {
        var cam = Go("Main Camera", "MainCamera").AddComponent<Camera>();
        cam.transform.position = position;
        return cam;
    }

    [Fact]
    public void BorderCameraBuildsCameraPlaneAndImage()
    {
        MainCamera(new Vector3(1, 2, -10));
        var b = Add<BorderCamera>();
        // One frame lets BorderCamera build its camera, plane and image before their fields are
        // read.
        Frame();
        var cam = (Camera)Get(b, "borderCamera");
        var plane = (GameObject)Get(b, "borderPlane");
        var renderer = plane.GetComponent<Renderer>();
        Assert.Equal(CameraClearFlags.SolidColor, cam.clearFlags);
        Assert.Equal(DepthTextureMode.DepthNormals, cam.depthTextureMode);
        Assert.Same(Get(b, "borderMaterial"), renderer.sharedMaterial);
        Assert.Equal("Unlit/Texture", renderer.sharedMaterial.shader.name);
        // The plane takes the main camera's x and y, (1, 2), but sits at z 0, not -10.
        Assert.Equal(new Vector3(1, 2, 0), plane.transform.position);
        Assert.Equal(2, plane.layer);
        Assert.DoesNotContain(renderer, cam.renderedRenderers);
        var textures = (System.Collections.Generic.Dictionary<string, Texture>)Get(renderer.sharedMaterial, "m_Textures");
        // The plane's _MainTex must be the very texture the border camera renders into, and not
        // null.
        Assert.True(cam.targetTexture != null && textures["_MainTex"] == cam.targetTexture);
        var image = (GameObject)Get(b, "borderImage");
        Assert.Same(plane.transform, image.transform.parent);
        Assert.Equal(new Vector2(10, 10), image.GetComponent<RectTransform>().sizeDelta);
    }

    [Fact]
    public void CameraShakeShakesForThreeSecondsThenRests()
    {
        var cam = MainCamera(new Vector3(1, 2, -10));
        var s = Add<CameraShake>();
        // The shake starts before the first frame; the camera must be off rest just under three
        // seconds later and back exactly at (1, 2, -10) just after.
        s.TriggerShake();
        Frame();
        Assert.NotEqual(new Vector3(1, 2, -10), cam.transform.localPosition);
        Run(2.9f);
        Assert.NotEqual(new Vector3(1, 2, -10), cam.transform.localPosition);
        Run(0.2f);
        Assert.Equal(new Vector3(1, 2, -10), cam.transform.localPosition);
    }

    [Fact]
    public void CharacterAppearanceAnimatesAndFallsBackToChara01()
    {
        var go = Go();
        // The object stays inactive while its fields are filled, so the component starts only once
        // tf, animator and spriteRenderer are set.
        go.SetActive(false);
        var c = go.AddComponent<CharacterAppearance>();
        c.tf = go.transform;
        c.animator = go.AddComponent<Animator>();
        c.spriteRenderer = go.AddComponent<SpriteRenderer>();
        var own = Sprite.Create(new Texture2D(96, 128), new Rect(32, 64, 32, 32), Vector2.zero);
        own.name = "spritesheet_4";
        c.spriteRenderer.sprite = own;
        // No sheet exists under this name, so the sprite must come from chara_01's sheet under the
        // same name, spritesheet_4.
        c.SpriteSheetName = "nobody";
        go.SetActive(true);
        go.transform.position = new Vector3(0, 1, 0);
        Frame();
        Assert.Equal(0, c.animator.GetInteger("orientation"));
        Assert.True(c.animator.GetFloat("speed") > 0f);
        // Resources caches each sheet's sprites, so this call returns the same Sprite objects and
        // Assert.Same can compare them.
        var sheet = Resources.LoadAll<Sprite>("Characters/chara_01/spritesheet");
        Assert.Same(sheet.Single(s => s.name == "spritesheet_4"), c.spriteRenderer.sprite);
        go.transform.position += Vector3.right;
        Frame();
        // Moving right gives orientation 6, where moving up gave 0.
        Assert.Equal(6, c.animator.GetInteger("orientation"));
    }

    [Fact]
    public void DemoFollowMouseFollowsMouseInWorld()
    {
        MainCamera(new Vector3(1, 0, -10));
        var f = Add<DemoFollowMouse>();
        f.transform.position = new Vector3(0, 0, 3);
        Input.SetMousePosition(new Vector3(Screen.width, Screen.height * 0.75f, 0));
        Frame();
        Vector3 p = f.transform.position;
        // Both axes imply a half height of 5: y = (0.75 × 2 − 1) × 5 = 2.5 and x = 1 + (1 × 2 − 1)
        // × 5 × width / height; the object keeps its z of 3.
        Assert.Equal(1f + 5f * Screen.width / Screen.height, p.x, 3);
        Assert.Equal(2.5f, p.y, 3);
        Assert.Equal(3f, p.z);
    }

    [Fact]
    public void FacingCameraTurnsChildrenAsCamera()
    {
        var cam = MainCamera(Vector3.zero);
        var f = Add<FacingCamera>();
        var child = Go("c").transform;
        child.SetParent(f.transform);
        Frame();
        cam.transform.rotation = Quaternion.Euler(0, 0, 30);
        Frame();
        Assert.Equal(cam.transform.rotation, child.rotation);
    }

    [Fact]
    public void ShaderControllerSwapsAndRestoresOwnMaterial()
    {
        var shared = new Material(Shader.Find("Sprites/Default"));
        var r = Add<SpriteRenderer>();
        r.sharedMaterial = shared;
        var s = r.gameObject.AddComponent<ShaderController>();
        s.shaderMaterial = new Material(Shader.Find("Custom/Stealth"));
        Frame();
        // After the first frame the renderer holds its own material, not the shared one it was
        // given.
        var own = r.sharedMaterial;
        Assert.NotSame(shared, own);
        s.StartShaderRendering();
        Assert.Same(s.shaderMaterial, r.sharedMaterial);
        s.StopShaderRendering();
        Assert.Same(own, r.sharedMaterial);
        // The restored material is owned by this renderer, so reading material returns it without
        // making another instance.
        Assert.Same(own, r.material);
    }

    [Fact]
    public void SpriteMeshBuildsQuadForSpriteRegion()
    {
        var r = Add<SpriteRenderer>();
        var m = new SpriteMesh();
        Assert.Null(m.Get(r, Vector2.one, Vector2.zero, Vector2.one));
        r.sprite = Sprite.Create(new Texture2D(256, 256), new Rect(128, 0, 64, 64), Vector2.zero, 100f);
        var mesh = m.Get(r, Vector2.one, Vector2.zero, Vector2.one);
        // The 64-pixel square at 100 pixels per unit spans 0.64 units; corner 2 lies at (0.32,
        // 0.32).
        Assert.Equal(new Vector3(0.32f, 0.32f, 0), mesh.vertices[2]);
        Assert.Equal(new[] { 0, 1, 2, 2, 3, 0 }, mesh.triangles);
        // UVs divide the rect by the 256-pixel texture: corner 0 is (128/256, 0) = (0.5, 0),
        // corner 2 is (192/256, 64/256) = (0.75, 0.25).
        Assert.Equal(new Vector2(0.5f, 0f), mesh.uv[0]);
        Assert.Equal(new Vector2(0.75f, 0.25f), mesh.uv[2]);
    }

    [Fact]
    public void TileColorChangerRecoloursItsOwnMaterial()
    {
        var r = Add<TilemapRenderer>();
        // With no material assigned, this is the default Sprites-Default material that such
        // renderers share.
        var shared = r.sharedMaterial;
        r.gameObject.AddComponent<TileColorChanger>();
        Frame();
        var own = r.sharedMaterial;
        Color first = own.color;
        // The component's own copy must change colour at full alpha while the shared default stays
        // white.
        Run(0.12f);
        Assert.NotSame(shared, own);
        Assert.Equal(Color.white, shared.color);
        Assert.NotEqual(first, own.color);
        Assert.Equal(1f, own.color.a);
    }
}
