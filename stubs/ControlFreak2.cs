// Stand-in for the touch-controls asset (ControlFreak2): an axis reads what the host set for it, 0 when none.
using System.Collections.Generic;

namespace ControlFreak2
{
    public static class CF2Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0; }
        public static void SetAxis(string name, float value) { axes[name] = value; }
    }
}
