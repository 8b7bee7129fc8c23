/*
 * Adds nothing to ChangeCarMat, whose choice of materials it inherits unchanged.
 */
using System;

[Serializable]
public class ChangeCarMatRebel : ChangeCarMat { }
