/*
 * Lists the anti-aliasing modes that can be selected by name.
 */
using System;

[Serializable]
public enum AAMode { FXAA2, FXAA3Console, FXAA1PresetA, FXAA1PresetB, NFAA, SSAA, DLAA }
