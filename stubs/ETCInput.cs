// Stand-in for Easy Touch Controls' ETCInput, not the plug-in: the on-screen joystick's axes, which the host
// moves; each axis reads 0 until it is moved.
using System.Collections.Generic;

public static class ETCInput
{
    static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

    public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0f;

    /// <summary>
    /// The host moves the joystick.
    /// </summary>
    public static void SetAxis(string axisName, float value)
    {
        axes[axisName] = value;
    }
}
