/*
 * Sun shaft rendering resolution, from low through normal to high.
 */
using System;

[Serializable]
public enum SunShaftsResolution { Low, Normal, High }
