/*
 * Serializable settings groups for colour adjustment, fog, fresnel, grain, vignette, outline,
 * scanline and FXAA filters. The classes only hold fields and have no methods. Field initializers
 * give defaults, and Range attributes limit only the Inspector sliders, so values set from code
 * are not clamped.
 */
using System;
using UnityEngine;

[Serializable]
public class FMFilterBasic
{

  /// <summary>
  /// Hue is in degrees, so the slider covers one full turn.
  /// </summary>
  [Range(0, 360)]
  public float Hue;

  [Range(-1, 1f)]
  public float Saturation;

  [Range(-1, 3f)]
  public float Brightness;

  [Range(-1, 1f)]
  public float Contrast;

  [Range(0, 1f)]
  public float Sharpness;

  public Color TintColor = Color.white;

}

[Serializable]
public class FMFilterFog
{

  [Range(0f, 1f)]
  public float Contribution;

  /// <summary>
  /// The minimum is 0.001 rather than 0, so the slider cannot reach zero.
  /// </summary>
  [Range(0.001f, 3f)]
  public float DepthLevel = 1f;

  [Range(0.001f, 1f)]
  public float DepthClippingFar = 1f;

  /// <summary>
  /// Colour components are RGBA from 0 to 1, so the default fog is a fully opaque warm near-white.
  /// </summary>
  public Color FogColor   = new Color(1f, 0.95f, 0.9f, 1f);

  public Color ForegroundColor = new Color(1f, 0.8f, 0.4f, 1f);

}

[Serializable]
public class FMFilterFresnel
{

  [Range(0, 1f)]
  public float Contribution;

  /// <summary>
  /// A Range on an int field shows as an integer slider from 0 to 32.
  /// </summary>
  [Range(0f, 32f)]
  public int FresnelScanlineX;

  [Range(0f, 32f)]
  public int FresnelScanlineY;

  [Range(0.001f, 10f)]
  public float FresnelPower = 1f;

  public Color FresnelColor = new Color(1, 0.875f, 0f, 1);

}

[Serializable]
public class FMFilterGrain
{

  [Range(0f, 1f)]
  public float Contribution;

  [Range(1f, 3f)]
  public float Size = 1f;

}

[Serializable]
public class FMFilterVignette
{

  [Range(0, 1f)]
  public float Contribution;

  public Color Color = Color.black;

}

[Serializable]
public class FMFilterOutline
{

  [Range(0, 1f)]
  public float Contribution;

  public Color Color = Color.black;

  [Range(0, 4f)]
  public float NormalMult = 1f;

  /// <summary>
  /// Both bias sliders start at 1, while the multipliers can go down to 0.
  /// </summary>
  [Range(1, 4f)]
  public float NormalBias = 1f;

  [Range(0, 4f)]
  public float DepthMult = 1f;

  [Range(1, 4f)]
  public float DepthBias = 1f;

}

[Serializable]
public class FMFilterScanline
{
  
  [Range(0f, 1f)]
  public float Contribution;

  [Range(0f, 32f)]
  public int ScanlineX;

  [Range(0f, 32f)]
  public int ScanlineY;

  public Color Color = new Color(0, 0, 1, 1);

}

[Serializable]
public class FMFilterFXAA
{

  /// <summary>
  /// LowQuality and SubpixelBlending sit beside the Enable switch.
  /// </summary>
  public bool Enable;

  public bool LowQuality;

  [Range(0f, 1f)]
  public float SubpixelBlending = 1f;

}
