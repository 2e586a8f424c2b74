using System;

/// <summary>
/// Basic is 0, the default for new or unset fields.
/// </summary>
[Serializable]
public enum TweakMode34 { Basic, Complex }
