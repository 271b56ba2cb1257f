/*
 * Builds a small scene by hand and plays the engine's role: Begin sends Awake then Start, and
 * Frame sets the clock and camera position before sending Update and LateUpdate. Messages reach
 * only the three objects holding the plain texture-offset mesh, the camera-bound one and the
 * parallax controller, not the camera or the layer objects.
 */
using Decorator.Effects;
using Parallax;
using UnityEngine;

public class Scene
{
    public readonly Camera camera = new GameObject().AddComponent<Camera>();
    public readonly Material plain, cameraBound;
    public readonly GameObject[] layers = { new GameObject(), new GameObject() };

    private readonly GameObject[] _objects = { new GameObject(), new GameObject(), new GameObject() };

    public Scene()
    {
        // Camera.main is static, so the last Scene built owns it.
        Camera.main = camera;
        plain = _objects[0].AddComponent<Renderer>().material;
        _objects[0].AddComponent<TextureOffsetMesh>();
        cameraBound = _objects[1].AddComponent<Renderer>().material;
        _objects[1].AddComponent<CameraBoundTextureOffsetMesh>().cameraFactor = 2f;
        _objects[2].AddComponent<ParallaxController>().parallaxLayers = new[]
        {
            new ParallaxLayer { scrollRate = new Vector2(0.5f, 0.5f), layerContent = layers[0] },
            new ParallaxLayer { scrollRate = new Vector2(0.25f, 0f), layerContent = layers[1] }
        };
    }

    public void Begin()
    {
        Send("Awake");
        Send("Start");
    }

    public void Frame(float time, Vector3 cameraPosition)
    {
        Time.time = time;
        camera.transform.position = cameraPosition;
        Send("Update");
        Send("LateUpdate");
    }

    private void Send(string message)
    {
        foreach (var gameObject in _objects)
            gameObject.SendMessage(message);
    }
}
