/*
 * Adds nothing to CarColor, so it paints exactly as its base does.
 */
using System;

[Serializable]
public class CarColorAston : CarColor { }
