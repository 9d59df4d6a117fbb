using UnityEngine;

/// <summary>
/// Holds the LUT the camera grades with. Applying it to the picture is the renderer's work.
/// </summary>
public class FMColor : MonoBehaviour
{
    public LutPack LutMode;

    static readonly int LutCount = System.Enum.GetNames(typeof(LutPack)).Length;

    /// <summary>
    /// Steps to the next LUT; the last wraps to the first.
    /// </summary>
    public void Action_NextLUT()
    {
        LutMode = (LutPack)(((int)LutMode + 1) % LutCount);
    }

    /// <summary>
    /// Steps to the previous LUT; the first wraps to the last.
    /// </summary>
    public void Action_PreviousLUT()
    {
        LutMode = (LutPack)(((int)LutMode + LutCount - 1) % LutCount);
    }
}
