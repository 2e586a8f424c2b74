/*
 * Depth-of-field resolution levels, stored as explicit values 2, 3 and 4.
 */
using System;

[Serializable]
public enum DofResolution { High=0x2, Medium=0x3, Low=0x4 }
