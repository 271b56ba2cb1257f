using System;
using UnityEngine;

namespace Parallax
{
    /// <summary>
    /// Serializable so Unity can save and edit it in the inspector.
    /// </summary>
    [Serializable]
    public class ParallaxLayer
    {
        // How quickly the layer scrolls against camera's movement
        public Vector2 scrollRate;

        // The content of the layer
        public GameObject layerContent;
    }
}
