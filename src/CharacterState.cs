/*
 * Lists the character movement states, from idle up to jumping.
 */
using System;

[Serializable]
public enum CharacterState { Idle, Walking, Trotting, Running, Jumping }
