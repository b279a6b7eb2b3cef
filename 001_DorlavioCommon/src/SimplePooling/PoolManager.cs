using System.Collections.Generic;
using UnityEngine;

namespace SimplePooling
{
    /// <summary>
    /// Manages one pool per prefab and reuses free instances instead of instantiating new ones.
    /// Spawned instances with a lifetime get despawned once it has expired.
    /// </summary>
    public class PoolManager : MonoBehaviour
    {
        /// <summary>
        /// The singleton manager instance
        /// </summary>
        public static PoolManager Instance;

        /// <summary>
        /// Use this to disable pooling and just spawn destroyable instances. Useful for debugging.
        /// </summary>
        public bool DisablePooling;

        /// <summary>
        /// One pool per prefab asset; the prefab reference, not a spawned instance, is the key.
        /// </summary>
        private readonly Dictionary<PooledPrefab,Pool> _pooledObjects = new Dictionary<PooledPrefab, Pool>();

        /// <summary>
        /// Spawns a new instance of the prefab. This doesn't instantiate a new instance. It reuses unused instances.
        /// </summary>
        public static PooledPrefab Spawn(PooledPrefab prefab, Transform parent = null, PoolSpawnPosition setPosition = PoolSpawnPosition.None, Vector3 localPosition = new Vector3())
        {
            // Created lazily on first spawn while Instance is unset; it then parents every
            // instance spawned without a parent and every despawned one.
            if (Instance == null)
            {
                Instance = new GameObject("Pool").AddComponent<PoolManager>();
            }

            return Instance.SpawnInternally(prefab, parent, setPosition, localPosition);
        }

        private Pool GetPool(PooledPrefab prefab)
        {
            if (!_pooledObjects.TryGetValue(prefab, out var pool))
            {
                pool = new Pool();
                _pooledObjects[prefab] = pool;
            }

            return pool;
        }

        private PooledPrefab SpawnInternally(PooledPrefab prefab, Transform parent = null, PoolSpawnPosition setPosition = PoolSpawnPosition.None, Vector3 localPosition = new Vector3())
        {
            // Get Pool
            var pool = GetPool(prefab);

            // Use our transform as the parent if no parent is passed.
            if (parent == null) parent = transform;

            PooledPrefab target;

            // Spawn Free and reusable Instance.
            if (pool.FreeInstances.Count > 0)
            {
                target = pool.FreeInstances.Dequeue();

                // Reparents only when needed; worldPositionStays false keeps the stored local
                // values.
                if (target.transform.parent != parent) target.transform.SetParent(parent, false);
            }
            else
            {
                // if we cant reuse a free instance we instantiate a new one.
                target = Instantiate(prefab);
                // The new copy joins the pool through SpawnInternally below and returns to
                // FreeInstances only through Despawn.
                target.transform.SetParent(parent,false);
            }

            // Set Position, and apply world and local position depending on the enum. (World is the absolute position of the transform, local is relative to its parent)
            switch (setPosition)
            {
                // With None a reused instance keeps the local position it had when despawned.
                case PoolSpawnPosition.Local:
                    target.transform.localPosition = localPosition;
                    break;
                case PoolSpawnPosition.World:
                    // The localPosition argument is used as the world position here.
                    target.transform.position = localPosition;
                    break;
            }

            // Spawn logic.
            target.SpawnInternally(pool);

            // Return the spawned instance.
            return target;
        }

        /// <summary>
        /// Expired instances are collected first and despawned afterwards, because despawning
        /// removes them from the UsedInstances lists being iterated.
        /// </summary>
        private void Update()
        {
            // Grab Fixed Time
            var time = Time.fixedTime;

            // Temporary list to fetch instances we want to delete / despawn.
            var lifeCycled = new List<PooledPrefab>();

            // Iterate all elements in the dictionary to find expired entries.
            foreach (var spawnedObject in _pooledObjects)
            {
                // Iterate all used instances until we find the oldest one to have a more efficient lookup. (First element in queue is always the oldest)
                for(var i = 0; i<spawnedObject.Value.UsedInstances.Count;i++)
                {
                    // Stopping at the first live entry relies on spawn order and on all instances
                    // of one prefab sharing MaxLifetime; 0 or less never expires. E.g. MaxLifetime
                    // 2 with SpawnTime 10 expires at fixed time 12.
                    var inst = spawnedObject.Value.UsedInstances[i];

                    // This one is valid, and all following ones cant have expired, because they need to be alive even longer.
                    if (inst.MaxLifetime <= 0 || time - inst.SpawnTime < inst.MaxLifetime) break;

                    // Add to list to despawn.
                    lifeCycled.Add(inst);
                }
            }

            // Despawn / Disable / Destroy
            for (var i = 0; i < lifeCycled.Count; i++)
            {
                // Destroyed instances leave the used list but are never queued as free, so each
                // later spawn instantiates anew.
                if (DisablePooling)
                {
                    lifeCycled[i].Pool.UsedInstances.Remove(lifeCycled[i]);
                    Destroy(lifeCycled[i].gameObject);
                    continue;
                }

                lifeCycled[i].Despawn();
            }
        }
    }
}
