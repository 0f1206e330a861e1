/*
 * Stores a low-quality flag under the quality key, applies it to Unity's quality level and tells
 * listeners when it changes; initLevel attaches the handler and applies the stored value at once.
 */
using UnityEngine;
using Valvorio;

public class GameQuality : MonoBehaviour {

    public static event System.Action<bool> gameQualityChanged;

    private const string dataKey = "quality";

    public static bool lowQuality { get; private set; }

    private static BoolContainer qualityContainer;
    public static bool isUsingLowQuality {
        get {
            // The container is made on first read, and the setter needs that read to have happened
            // first, as it does in setNextQuality.
            if(qualityContainer == null) {
                qualityContainer = DataContainer.create<BoolContainer>(dataKey);
            }
            return qualityContainer.data;
        }
        set {
            qualityContainer.data = value;
            qualityContainer.save();
            if(gameQualityChanged != null) {
                gameQualityChanged(isUsingLowQuality);
            }
        }
    }

    public static void initLevel() {
        gameQualityChanged -= updateGraphicsLevel;
        gameQualityChanged += updateGraphicsLevel;
        if(gameQualityChanged != null) {
            gameQualityChanged(isUsingLowQuality);
        }
    }

    private static void updateGraphicsLevel(bool _isLowQuality) {
        if(_isLowQuality) {
            // Low quality selects level 1 and anything else level 2, with expensive changes
            // applied.
            QualitySettings.SetQualityLevel(1, true);
        }
        else {
            QualitySettings.SetQualityLevel(2, true);
        }
    }

    public static void setNextQuality() {
        isUsingLowQuality = !isUsingLowQuality;
    }

    public static void clearListener() {
        gameQualityChanged -= updateGraphicsLevel;
    }
}
