using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// Values are set explicitly, so reordering the members leaves them unchanged.
/// </summary>
public enum FMColorMode
{
    FMCOLOR_FULL = 0, //color quality as RGB10_A2
    FMCOLOR_FAST = 1, //color quality as R11G11B10
    FMCOLOR_URP = 2
};
