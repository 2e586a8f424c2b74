/*
 * Lens flare styles: ghosting, anamorphic, or the two combined.
 */
using System;

[Serializable]
public enum LensflareStyle34 { Ghosting, Anamorphic, Combined }
