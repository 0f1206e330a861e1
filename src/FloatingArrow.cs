/*
 * Keeps one pooled arrow that hovers above a target renderer. The first stickToTarget loads the
 * prefab, later calls reactivate the same instance, and every call retargets it. Visibility
 * follows the top-level state: hide and restoreVisibility hand off between the game state's exit
 * and enter events. A missing target sends the arrow back to the pool.
 */
using UnityEngine;

public class FloatingArrow : MonoBehaviour
{
    const string PREFAB_NAME = "FloatingArrow";

    public Transform myTransform;

    public Renderer targetRenderer;

    private static FloatingArrow pooledInstance;

    public bool isDestroyed { get; private set; }

    Vector3 positionOffsetBeforeCalculatingBounds = Vector3.up * 10;

    Vector3 finalPositionOffset = Vector3.up * 1;

    public static void stickToTarget(Renderer _targetRenderer)
    {
        if (pooledInstance == null)
        {
            GameObject arrowObject = Instantiate<GameObject>(Resources.Load<GameObject>(PREFAB_NAME));

            pooledInstance = arrowObject.GetComponent<FloatingArrow>();
            // Points the arrow's forward axis straight down, with its up axis along world forward.
            pooledInstance.myTransform.rotation = Quaternion.LookRotation(Vector3.down, Vector3.forward);

            if ( TopGameState.Instance.currentState == TopGameState.anyMenuState)
            {
                pooledInstance.hide();
            }
            else
            {
                pooledInstance.restoreVisibility();
            }
        }
        else
        {
            pooledInstance.restoreFromPool();
        }

        pooledInstance.targetRenderer = _targetRenderer;
    }

    void OnDestroy()
    {
        TopGameState.anyGameState.exitStateEvent -= hide;
        TopGameState.anyGameState.enterStateEvent -= restoreVisibility;
    }

	void Reset ()
	{
        myTransform = this.transform;
    }

    void Update()
    {
        if (targetRenderer == null)
        {
            this.hideToPool();
            return;
        }
    }

    /// <summary>
    /// Example: bounds centred at (0,1,0) reaching 1 unit upward. Centre plus 10 up is (0,11,0),
    /// clamping gives the top face at (0,2,0), and the final offset lifts the arrow to (0,3,0).
    /// </summary>
    void LateUpdate()
    {
        if (targetRenderer == null) return;

        myTransform.position = targetRenderer.bounds.center;
        myTransform.position += positionOffsetBeforeCalculatingBounds;

        // CLAMP TO BOUNDS
        myTransform.position = targetRenderer.bounds.ClosestPoint(myTransform.position);

        myTransform.position += finalPositionOffset;

    }

    private void restoreVisibility()
    {
        TopGameState.anyGameState.exitStateEvent -= hide;
        // Removing the handler before adding it keeps a single subscription when this runs more
        // than once.
        TopGameState.anyGameState.exitStateEvent += hide;

        TopGameState.anyGameState.enterStateEvent -= restoreVisibility;

        this.gameObject.SetActive(true);
    }

    private void hide()
    {
        TopGameState.anyGameState.exitStateEvent -= hide;

        this.gameObject.SetActive(false);

        TopGameState.anyGameState.enterStateEvent -= restoreVisibility;
        TopGameState.anyGameState.enterStateEvent += restoreVisibility;
    }

    void restoreFromPool()
    {
        if (TopGameState.Instance.currentState == TopGameState.anyMenuState)
            hide();
        else
            this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Drops the enter subscription so a later game-state entry does not reactivate an arrow that
    /// has no target.
    /// </summary>
    void hideToPool()
    {
        TopGameState.anyGameState.enterStateEvent -= restoreVisibility;

        this.gameObject.SetActive(false);
    }
}
