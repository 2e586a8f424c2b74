/*
 * Edge detection can draw either thin lines or thick lines.
 */
using System;

[Serializable]
public enum EdgeDetectMode { Thin, Thick }
