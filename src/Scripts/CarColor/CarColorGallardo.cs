/*
 * A CarColor with nothing added, so it paints exactly as CarColor does.
 */
using System;

[Serializable]
public class CarColorGallardo : CarColor { }
