/*
 * Lets color correction run in either simple or advanced mode.
 */
using System;

[Serializable]
public enum ColorCorrectionMode { Simple, Advanced }
