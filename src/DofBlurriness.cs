/*
 * Blur strength levels with explicit values 1, 2 and 4.
 */
using System;

[Serializable]
public enum DofBlurriness { Low=0x1, High=0x2, VeryHigh=0x4 }
