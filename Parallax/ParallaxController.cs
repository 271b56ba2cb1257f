using UnityEngine;

namespace Parallax
{
    [ExecuteInEditMode]
    public class ParallaxController : MonoBehaviour   {
        // Content for the layer of parallax effects
        public ParallaxLayer[] parallaxLayers;

        // A reference to verify the camera's movement
        private Vector3? _previousPosition;

        // Set the reference to check for changes in position
        private void Awake()
        {
            var mainCamera = Camera.main;
            if (mainCamera == null) { return; }
            // Seeding here lets the first LateUpdate already move layers by the camera's movement
            // since Awake.
            _previousPosition = mainCamera.transform.position;        
        }

        // Updated last so all other position changes are calculated assuming the origin remains the same
        void LateUpdate()
        {
            var mainCamera = Camera.main;
            // Do nothing if there is no main camera in the scene to provide the reference
            if (mainCamera == null) { return; }

            // Set the reference if it is not already set (NULL)
            if (_previousPosition == null)
            {
                _previousPosition = mainCamera.transform.position;
                // A frame that first finds a camera only stores its position, so layers do not
                // jump by the camera's whole distance from the origin.
                return;
            }

            // Calculate the delta for this frame and store it for the next frame
            var newRef = mainCamera.transform.position;
            // For example, a camera moving from (4, 2) to (8, 4) gives a delta of (4, 2), and a
            // scroll rate of (0.5, 0.5) moves the layer by (2, 1).
            var delta = newRef - _previousPosition.Value;

            // Iterate through each layer and update their positions
            foreach (var layer in parallaxLayers)
            {
                var originPosition = layer.layerContent.transform.position;
                var scrollRate = layer.scrollRate;
                var moveX = delta.x * scrollRate.x;
                var moveY = delta.y * scrollRate.y;
                var layerDelta = new Vector3(moveX, moveY, 0f);

                // Apply the change to the content's position
                layer.layerContent.transform.position = layerDelta + originPosition;
            }

            // The reference is stored only after every layer has moved, so each movement is
            // applied exactly once.
            _previousPosition = newRef;
        }
    }
}
