/*
 * Turns HDR bloom on or off, or leaves it automatic.
 */
using System;

[Serializable]
public enum HDRBloomMode { Auto, On, Off }
