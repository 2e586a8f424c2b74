/*
 * Offers two choices for combining sun shafts with the screen: screen-style blending or addition.
 */
using System;

[Serializable]
public enum ShaftsScreenBlendMode { Screen, Add }
