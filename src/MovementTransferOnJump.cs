/*
 * Sets how much horizontal movement carries over when jumping.
 */
using System;

[Serializable]
public enum MovementTransferOnJump { None, InitTransfer, PermaTransfer, PermaLocked }
