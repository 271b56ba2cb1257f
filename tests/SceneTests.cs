/*
 * Plays the example scene through chosen frames and compares results exactly; xUnit builds a new
 * instance, and with it a new Scene whose constructor resets Camera.main, for each test.
 */
using UnityEngine;
using Xunit;

public class SceneTests
{
    private readonly Scene _scene = new Scene();

    private Vector3 Layer(int index) => _scene.layers[index].transform.position;

    [Fact]
    public void TextureOffsetFollowsTimeSpeedAndDirection()
    {
        _scene.Begin();
        _scene.Frame(2f, default);
        Assert.Equal(new Vector2(1f, 0f), _scene.plain.mainTextureOffset);
    }

    [Fact]
    public void CameraBoundOffsetAddsCameraMovementSinceFirstFrame()
    {
        _scene.Begin();
        // Movement counts from this first frame's (1, 1), so it totals (3, 2).
        _scene.Frame(0f, new Vector3(1f, 1f, 0f));
        _scene.Frame(1f, new Vector3(2f, 1f, 0f));
        _scene.Frame(2f, new Vector3(4f, 3f, 0f));
        Assert.Equal(new Vector2(7f, 4f), _scene.cameraBound.mainTextureOffset);
    }

    [Fact]
    public void EachLayerMovesByCameraMovementTimesItsScrollRate()
    {
        _scene.Begin();
        _scene.Frame(1f, new Vector3(4f, 2f, 0f));
        _scene.Frame(2f, new Vector3(8f, 4f, 0f));
        // From the origin at Begin the camera moved (8, 4): times (0.5, 0.5) gives (4, 2), times
        // (0.25, 0) gives (2, 0).
        Assert.Equal(new Vector3(4f, 2f, 0f), Layer(0));
        Assert.Equal(new Vector3(2f, 0f, 0f), Layer(1));
    }

    [Fact]
    public void WithoutMainCameraNothingMovesAndParallaxTakesFirstFrameAsReference()
    {
        Camera.main = null;
        _scene.Begin();
        _scene.Frame(2f, new Vector3(4f, 2f, 0f));
        Assert.Equal(default, _scene.cameraBound.mainTextureOffset);
        Assert.Equal(default, Layer(0));
        Camera.main = _scene.camera;
        _scene.Frame(3f, new Vector3(4f, 2f, 0f));
        _scene.Frame(4f, new Vector3(8f, 2f, 0f));
        // The first frame with a camera becomes the reference: (4, 0) more times 0.5 gives (2, 0).
        Assert.Equal(new Vector3(2f, 0f, 0f), Layer(0));
    }
}
