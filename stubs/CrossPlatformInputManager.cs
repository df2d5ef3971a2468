// Replacement of the sample assets' input manager (not the original): virtual axes that an on-screen
// joystick sets and the scripts read. Our own code, written from the scripts' calls.
using System.Collections.Generic;

namespace UnitySampleAssets.CrossPlatformInput
{
    public class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>The value last set for that virtual axis, 0 where none was set.</summary>
        public static float GetAxis(string name) => axes.TryGetValue(name, out float value) ? value : 0;

        /// <summary>The joystick's side: sets the virtual axis.</summary>
        public static void SetAxis(string name, float value) => axes[name] = value;
    }
}
