/*
 * Depth-of-field quality: blur only the background, or both layers.
 */
using System;

[Serializable]
public enum Dof34QualitySetting { OnlyBackground=0x1, BackgroundAndForeground=0x2 }
