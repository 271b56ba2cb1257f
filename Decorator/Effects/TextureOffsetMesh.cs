/*
 * Scrolls this object's renderer texture at a constant rate: each frame the offset is elapsed time
 * times scrollSpeed along offsetDirection, so with the defaults it is (0.5, 0) after one second.
 */
using UnityEngine;
    
namespace Decorator.Effects
{
    public class TextureOffsetMesh : MonoBehaviour
    {
        public Vector2 offsetDirection = new Vector2(1f, 0f);
        public float scrollSpeed = 0.5f;

        private Renderer _renderer;

        void Start()
        {
            _renderer = gameObject.GetComponent<Renderer>();
        }

        void Update()
        {
            var offset = new Vector2 (Time.time * scrollSpeed * offsetDirection.x, Time.time * scrollSpeed * offsetDirection.y);
            _renderer.material.mainTextureOffset = offset;
        }
    }
}
