using UnityEngine;
using Valvorio;

public class FloorMaterialReplace : MonoBehaviour {

    private static Material[] materials;

    [SerializeField]
    private Renderer m_renderer;

    private static readonly string path = "FloorMaterials/";

    /// <summary>
    /// When the player enters a new room, reapply material
    /// every x rooms
    /// </summary>
    public void replace() {
        // The material changes every 10 rooms and wraps around: with 3 materials, score 25 gives
        // (25/10)%3 = 2 and score 35 gives 0. fetchMaterials must have run first.
        m_renderer.sharedMaterial = materials[(GameScores.currentScore / 10) % materials.Length];
    }

    /// <summary>
    /// Reset the material back to the first one.
    /// </summary>
    public void resetToDefault() {
        // Each check guards a case where fetchMaterials has not run yet, or where no material was
        // found.
        if(m_renderer != null && materials != null && materials[0] != null) {
            m_renderer.sharedMaterial = materials[0];
        }
    }

    
    public static void fetchMaterials() {
        materials = ResourcesHelper.LoadAllAssetsOfType<Material>(path);
    }
}
