/// <summary>
/// Names for info images: X1 to X9, X10LEVEL, and four word labels.
/// </summary>
public enum infoImagesNames
{
    X1,
    X2,
    X3,
    X4,
    X5,
    X6,
    X7,
    X8,
    X9,
    X10LEVEL,
    levelComplete,
    just,
    ok,
    ahh
}
