/// <summary>
/// The colour lookup tables FMColor can grade with, 0 to 9.
/// </summary>
public enum LutPack
{
    Neutral = 0,
    Warm = 1,
    Cool = 2,
    Sepia = 3,
    Vintage = 4,
    Noir = 5,
    Vivid = 6,
    Faded = 7,
    Sunset = 8,
    Night = 9
};
