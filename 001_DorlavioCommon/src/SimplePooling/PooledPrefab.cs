using UnityEngine;
using UnityEngine.Events;

namespace SimplePooling
{
    /// <summary>
    /// Component that should be added to any gameobject that should be pooled.
    /// </summary>
    public class PooledPrefab : MonoBehaviour
    {
        /// <summary>
        /// Gets called on spawn.
        /// </summary>
        public UnityEvent OnSpawn = new UnityEvent();
        /// <summary>
        /// Gets called on despawn.
        /// </summary>
        public UnityEvent OnDespawn = new UnityEvent();

        /// <summary>
        /// Reference to the pool this instance belongs to.
        /// </summary>
        public Pool Pool;

        /// <summary>
        /// How long the prefab should live before despawning.
        /// </summary>
        [Tooltip("Gets deleted after X seconds if value is greater than 0.")]
        public float MaxLifetime;

        /// <summary>
        /// Last spawned timestamp.
        /// </summary>
        [System.NonSerialized]
        public float SpawnTime;

        /// <summary>
        /// This function spawns the current prefab. 
        /// </summary>
        public PooledPrefab Spawn(Transform parent = null, PoolSpawnPosition setPosition = PoolSpawnPosition.None, Vector3 localPosition = new Vector3())
        {
            // Only an asset whose Pool is still unset spawns a copy; calling this on an instance
            // already handed out by a pool returns null.
            return Pool == null ? PoolManager.Spawn(this, parent, setPosition, localPosition) : null;
        }

        /// <summary>
        /// This function spawns the current prefab. 
        /// </summary>
        public T Spawn<T>(Transform parent = null, PoolSpawnPosition setPosition = PoolSpawnPosition.None, Vector3 localPosition = new Vector3()) where T : Component
        {
            // Needs a prefab with an unset Pool, since a null result from Spawn cannot be queried
            // for components.
            return Spawn(parent, setPosition, localPosition).GetComponent<T>();
        }

        internal void SpawnInternally(Pool pool)
        {
            Pool = pool;

            // Appending keeps UsedInstances in spawn order, which the lifetime check in
            // PoolManager.Update relies on.
            Pool.UsedInstances.Add(this);

            // Must use Time.fixedTime, the same clock PoolManager.Update compares against when
            // checking MaxLifetime.
            SpawnTime = Time.fixedTime;

            OnSpawn.Invoke();
        }

        /// <summary>
        /// This function despawns the current prefab.
        /// </summary>
        public void Despawn()
        {
            // Listeners run while the instance is still listed as used and still under its current
            // parent.
            OnDespawn.Invoke();

            Pool.UsedInstances.Remove(this);
            Pool.FreeInstances.Enqueue(this);

            if (transform.parent != PoolManager.Instance.transform)
            {
                // worldPositionStays is false, so local position, rotation and scale carry over
                // unchanged under the manager.
                transform.SetParent(PoolManager.Instance.transform, false);
            }
        }
    }
}
