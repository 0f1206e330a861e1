/*
 * A serializable holder of one AnimationCurve.
 */
using UnityEngine;

[System.Serializable]
public class ValvorioCurveObject {
    public AnimationCurve curve;
}
