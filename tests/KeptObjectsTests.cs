using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KeptObjectsTests : SceneTest
{
    // The chosen colour paints the car's three shared materials with its texture and no
    // choice leaves the last paint; a held button is tinted red, and white again on release.
    [Fact]
    public void ChosenColourPaintsTheCarAndHeldButtonsTint()
    {
        Material[] paint = { new Material(), new Material(), new Material() };
        Texture[] colours = { new Texture { name = "Red" }, new Texture { name = "Blue" }, new Texture { name = "Yellow" } };
        Button brake = null;
        Action build = () =>
        {
            ChangeMaterials car = Add<ChangeMaterials>("Car");
            car.materials = paint;
            car.textures = colours;
            brake = Add<Button>("Brake");
            brake.gameObject.AddComponent<Image>();
            brake.gameObject.AddComponent<ChangeColorSR>();
        };
        foreach (int colour in new[] { 1, 3, 0 })
        {
            SwipeSimpleCS.bikeType = colour;
            Load(3, build);
            Host.Frame();
            Assert.All(paint, m => Assert.Same(colour == 1 ? colours[0] : colours[2], m.mainTexture));
        }

        brake.GetComponent<ChangeColorSR>().onDwonButton();
        Assert.Equal(Color.red, brake.image.color);
        brake.GetComponent<ChangeColorSR>().onUPButton();
        Assert.Equal(Color.white, brake.image.color);
    }

    // The terrain, the promotion sprites and the music outlive scene loads; a later sprite
    // keeper is dropped so the first one's links stay; the music ends on reaching the level.
    [Fact]
    public void KeptObjectsOutliveLoadsAndTheMusicEndsInTheLevel()
    {
        HomeScene home = new HomeScene();
        TerrrainSR terrain = null;
        Sprite_Saver copy = null;
        Load(0, () =>
        {
            home.Build();
            home.saver.s1Link = "first";
            terrain = Add<TerrrainSR>("Terrain");
        });
        Host.Frame();
        Load(1, () =>
        {
            copy = Add<Sprite_Saver>("SpriteSaver");
            copy.s1Link = "second";
        });
        Host.Frame();
        Assert.False(copy);
        Assert.Same(home.saver, Sprite_Saver._Instance);
        Assert.Equal("first", Sprite_Saver._Instance.s1Link);
        Assert.True(terrain && home.music);
        Assert.True(home.music.GetComponent<AudioSource>().isPlaying);

        Load(2, () => { });
        Host.Frame();
        Assert.True(terrain && home.saver && home.music);
        Load(3, () => { });
        Host.Frame();
        Assert.False(home.music);
        Assert.True(terrain && home.saver);
    }
}
