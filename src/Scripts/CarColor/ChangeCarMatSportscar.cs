/*
 * A ChangeCarMat with nothing added; it picks materials exactly as its base does.
 */
using System;

[Serializable]
public class ChangeCarMatSportscar : ChangeCarMat { }
