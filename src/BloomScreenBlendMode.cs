/*
 * Offers two choices for combining bloom with the screen: screen-style blending or addition.
 */
using System;

[Serializable]
public enum BloomScreenBlendMode { Screen, Add }
