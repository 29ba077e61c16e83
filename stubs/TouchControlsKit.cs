// Stand-in for the TouchControlsKit asset's InputManager: the touch screen's side (the host) sets an
// axis of a controller, and the game reads it; an axis never set reads 0.
using System.Collections.Generic;

namespace TouchControlsKit
{
    public static class InputManager
    {
        static readonly Dictionary<(string, string), float> axes = new Dictionary<(string, string), float>();

        public static float GetAxis(string controllerName, string axisName) =>
            axes.TryGetValue((controllerName, axisName), out var value) ? value : 0;

        /// <summary>For the host: what the touch screen reports.</summary>
        public static void SetAxis(string controllerName, string axisName, float value) =>
            axes[(controllerName, axisName)] = value;
    }
}
