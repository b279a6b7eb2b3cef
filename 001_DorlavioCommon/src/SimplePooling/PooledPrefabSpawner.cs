using UnityEngine;

namespace SimplePooling
{
    /// <summary>
    /// Test spawner for spawning pooled prefabs in an interval.
    /// </summary>
    public class PooledPrefabSpawner : MonoBehaviour
    {
        /// <summary>
        /// Interval of spawns in seconds.
        /// </summary>
        public float Interval = 1.0f;

        /// <summary>
        /// Amount of prefab that should be spawned in each interval.
        /// </summary>
        public int BatchSize = 1;

        /// <summary>
        /// Prefab to be spawned.
        /// </summary>
        public PooledPrefab PooledPrefab;

        /// <summary>
        /// Minimum spawn Position.
        /// </summary>
        public Vector3 MinPosition;

        /// <summary>
        /// Max spawn Position.
        /// </summary>
        public Vector3 MaxPosition; 

        private float _lastSpawn;

        private void Update()
        {
            var time = Time.fixedTime;
            // Fires only once more than Interval seconds of fixed time have passed since the last
            // batch; with Interval 1 and a batch at 3.0, the next comes after 4.0.
            if (time - Interval <= _lastSpawn) return;

            for (var i = 0; i < BatchSize; i++)
            {
                // Each axis is drawn separately between MinPosition and MaxPosition, relative to
                // the pool manager since no parent is passed.
                PooledPrefab.Spawn(setPosition: PoolSpawnPosition.Local, localPosition: new Vector3(Random.Range(MinPosition.x, MaxPosition.x), Random.Range(MinPosition.y, MaxPosition.y), Random.Range(MinPosition.z, MaxPosition.z)));
            }

            _lastSpawn = time;
        }
    }
}
