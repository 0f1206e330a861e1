using UnityEngine;

public class ValvorioCurves : MonoBehaviour {

    public enum ValvorioCurve {
        slamIn = 0,
        letterBounce,
        punchCurve,
        controllerAttenttion,
        powerupTween,
        EarnCoinVarianceDistribution
    }

    private const string pathToCurveData = "ValvorioCurveResources";

    private static ValvorioCurves instance;
	[SerializeField]
    private ValvorioCurveObject [] curveData;

    public static AnimationCurve getCurve(ValvorioCurve _curve) {
        loadInstance();
        // The enum value is used as the array index, so curveData must be in the same order as
        // ValvorioCurve.
        return instance.curveData[(int) _curve].curve;
    }

    public static void loadInstance() {
        if(instance == null) {
            instance = ResourcesHelper.Load<ValvorioCurves>(pathToCurveData);
        }
    }

    void OnDestroy() {
        // Clearing the reference lets loadInstance load the curves again after the object is
        // destroyed.
        instance = null;
    }
}
