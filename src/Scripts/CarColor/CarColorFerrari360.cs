/*
 * Adds nothing to CarColor and inherits all of its painting unchanged.
 */
using System;

[Serializable]
public class CarColorFerrari360 : CarColor { }
