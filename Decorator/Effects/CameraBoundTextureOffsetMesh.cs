/*
 * Scrolls this object's renderer texture each frame by elapsed time plus the main camera's travel
 * since it was first seen, scaled by cameraFactor; Update writes the sum to the renderer cached in
 * Start.
 */
using UnityEngine;

namespace Decorator.Effects
{
    public class CameraBoundTextureOffsetMesh : MonoBehaviour
    {
        public Vector2 offsetDirection = new Vector2(1f, 0f);
        public float scrollSpeed = 0.5f;
        public float cameraFactor = 1f;

        private Renderer _renderer;
        /// <summary>
        /// Set once, on the first frame a main camera exists, and never updated, so the offset
        /// follows the camera's total travel rather than its movement per frame.
        /// </summary>
        private Vector3? _previousPosition;

        private void Start () 
        {
            _renderer = gameObject.GetComponent<Renderer>();
        }

        private void Update () 
        {
            var camera = Camera.main;

            if (camera == null)
                return;
            
            if (!_previousPosition.HasValue)
            {
                _previousPosition = camera.transform.position;
            }
            
            var position = camera.transform.position;
            var positionDifference = (position - _previousPosition.Value).ToVector2();
            
            var offset = new Vector2 (Time.time * scrollSpeed * offsetDirection.x, Time.time * scrollSpeed * offsetDirection.y) + (positionDifference * cameraFactor);

            _renderer.material.mainTextureOffset = offset;
        }
    }
}
