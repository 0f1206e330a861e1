/*
 * Loads the decoration textures, reshuffles them at each game start and gives each decorated frame
 * the next texture in that order, while getRandom picks any texture on its own.
 */
using UnityEngine;
using Valvorio;

public class FrameDecoration : RoomDecoration {

    private static Texture2D[] images;
    private static int imageCounter;

    [SerializeField]
    private Renderer m_renderer;

    public override void Decorate() {
        // The counter rises before it is used, so with four images successive calls use indices 1,
        // 2, 3 and 0.
        imageCounter++;
        m_renderer.material.mainTexture = images[imageCounter%images.Length];
        base.Decorate();
    }

    public static Texture2D getRandom() {
        if(images == null) {
            loadDecorations();
        }
        return images[Random.Range(0, images.Length)];
    }

    private static void onGameStart() {
        images = ArrayTools.shuffle<Texture2D>(images);
    }

    public static void loadDecorations() {
        GameModule.gameStarting -= onGameStart;
        GameModule.gameStarting += onGameStart;
        images = ResourcesHelper.LoadAllAssetsOfType<Texture2D>("decoTextures");
    }

}
