/*
 * Each test boots the game, attaches a mesh or UI component to a new GameObject, steps the engine
 * a set number of frames with EngineLoop, and reads the result back from the scene by object name.
 * Sprites are looked up in TextureAtlasMG by sprite name and sheet, and the built meshes must
 * equal the sprite's own vertices, UVs and texture.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MeshTests
{
    // The test icon's head is a quad of its atlas sprite; its eye starts hidden and blinks for about 0.1 s.
    [Fact]
    public void HeadIconShowsItsSpriteAsAQuadAndItsEyeBlinks()
    {
        Play.Boot();
        new GameObject("TestIcon").AddComponent<TestIcon>();
        // One frame lets TestIcon build its head, which is then found under the name "ActorIcon
        // 100100001".
        EngineLoop.Run(1);

        GameObject head = GameObject.Find("ActorIcon 100100001");
        Mesh mesh = head.GetComponent<MeshFilter>().mesh;
        TexTexture sprite = Singleton<TextureAtlasMG>.Ins.getTextureByName("zs_head_01", "HeadAtlas");
        // Two triangles, 0-1-2 and 0-2-3, over the sprite's four corners make one quad.
        Assert.Equal(new[] { 0, 1, 2, 0, 2, 3 }, mesh.triangles);
        Assert.Equal(sprite.getMeshVertices(), mesh.vertices);
        Assert.Equal(sprite.getUv(), mesh.uv);
        Assert.Same(sprite.attachedTexture, head.GetComponent<MeshRenderer>().material.mainTexture);
        Assert.Equal(-10f, head.transform.localPosition.z);

        Transform eye = head.transform.Find("ActorEye");
        Assert.Equal("zs_head_00", eye.GetComponent<Blink>().m_strEye);
        Assert.NotNull(eye.GetComponent<MeshFilter>().mesh);
        List<bool> shown = new List<bool>();
        // Each frame the eye must be either shown at (0, 0, -2) or parked out of sight at (0,
        // 1500, 0); any other position fails the test.
        for (int i = 0; i < 170; i++)
        {
            shown.Add(eye.localPosition.Equals(new Vector3(0f, 0f, -2f)));
            Assert.True(shown[i] || eye.localPosition.Equals(new Vector3(0f, 1500f, 0f)));
            EngineLoop.Frame();
        }
        // The first shown frame must fall between 30 and 160, and the eye must stay shown for 3 to
        // 5 frames before hiding again.
        int first = shown.IndexOf(true);
        Assert.InRange(first, 30, 160);
        Assert.InRange(shown.IndexOf(false, first) - first, 3, 5);
    }

    // A floating head bobs within its offset, a full swing in about 3 s.
    [Fact]
    public void FloatHeadBobsWithinItsOffset()
    {
        Play.Boot();
        FloatHead head = new GameObject("Head").AddComponent<FloatHead>();
        head.m_Sheet = "HeadAtlas";
        head.m_strHead = "zs_head_01";
        // With both offsets set to 2, the head should bob between -2 and +2.
        head.m_fMinOffset = head.m_fMaxOffset = 2f;
        List<float> ys = new List<float>();
        // The 91 frames must reach within 0.05 of both +2 and -2.
        for (int i = 0; i < 91; i++)
        {
            EngineLoop.Frame();
            ys.Add(head.transform.localPosition.y);
        }
        Assert.InRange(ys.Max(), 1.95f, 2f);
        Assert.InRange(ys.Min(), -2f, -1.95f);
        Assert.NotNull(head.GetComponent<MeshFilter>().mesh);
    }

    // The UI root is constrained; a texture selector loads its sprite once when asked; the shadow mask fades in.
    [Fact]
    public void UiHelpersScaleSelectAndFade()
    {
        Play.Boot();
        Assert.Equal(UIRoot.Scaling.Constrained, GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().scalingStyle);

        UITexture texture = NGUITools.AddWidget<UITexture>(new GameObject("Bg"));
        UITextureSelector selector = texture.gameObject.AddComponent<UITextureSelector>();
        Assert.Null(texture.mainTexture);
        selector.StringSpriteSheet = "UILevelBackground";
        selector.StringSprite = "ui_level_back";
        // Setting the flag asks for one load; after a frame the selector has loaded the sprite's
        // texture and cleared the flag.
        selector.UpdateTexture = true;
        EngineLoop.Run(1);
        Assert.Same(Singleton<TextureAtlasMG>.Ins.getTextureByName("ui_level_back", "UILevelBackground").attachedTexture, texture.mainTexture);
        Assert.False(selector.UpdateTexture);

        GameObject maskObject = new GameObject("ShadowMask");
        // The object stays inactive while its fields are wired, so activation finds them set; on
        // activation both alphas start at 0 and the old label text is cleared.
        maskObject.SetActive(false);
        ShadowMaskUIScript mask = maskObject.AddComponent<ShadowMaskUIScript>();
        mask.background = NGUITools.AddWidget<UISprite>(maskObject);
        mask.info = new GameObject("Info");
        mask.infoLabel = NGUITools.AddWidget<UILabel>(mask.info);
        mask.infoLabel.text = "old";
        maskObject.SetActive(true);
        Assert.Equal(new[] { 0f, 0f }, new[] { mask.background.alpha, mask.infoLabel.alpha });
        Assert.Equal("", mask.infoLabel.text);
        EngineLoop.Run(15);
        // After 15 frames the background is about halfway in; 61 more frames bring both alphas to
        // 1 and show the newly set text.
        Assert.InRange(mask.background.alpha, 0.4f, 0.6f);
        mask.setLableText("Loading");
        EngineLoop.Run(61);
        Assert.Equal("Loading", mask.infoLabel.text);
        Assert.Equal(new[] { 1f, 1f }, new[] { mask.background.alpha, mask.infoLabel.alpha });
    }
}
