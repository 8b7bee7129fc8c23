/*
 * A CarColor with nothing added; all of its behaviour is inherited.
 */
using System;

[Serializable]
public class CarColorMustang : CarColor { }
