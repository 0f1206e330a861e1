/*
 * Keeps a shuffle bag of three enemy prefabs and instantiates the next drawn prefab at a requested
 * point; oneTimeInitialization must run before spawnEnemy, which draws from that bag.
 */
using UnityEngine;
using Valvorio;

/// <summary>
/// Puts out enemies.
/// </summary>
public static class EnemySpawner {

    private static ShuffleBag<GameObject> enemies = null;

    public static bool spawnEnemies;
    public static int nextEnemyRoom;

    public static void oneTimeInitialization() {
        enemies = new ShuffleBag<GameObject>(20);
        enemies.Add(Resources.Load("Enemy/Enemy") as GameObject, 2);
        enemies.Add(Resources.Load("Enemy/Enemy2") as GameObject, 2);
        enemies.Add(Resources.Load("Enemy/ExplosiveEnemy") as GameObject, 1);
        enemies.shuffleAll();
    }

    public static void setEnemiesAllowed(bool enemiesAllowed) {
        spawnEnemies = enemiesAllowed;
    }

    public static void spawnEnemy(Vector3 _point) {
        // spawnEnemies is not consulted here, so callers decide whether spawning is allowed.
        Object.Instantiate(enemies.getNext(), _point, Quaternion.identity);

    }
}
