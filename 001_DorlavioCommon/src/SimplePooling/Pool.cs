using System.Collections.Generic;
namespace SimplePooling
{
    /// <summary>
    /// Pool class that holds all used and free prefabs.
    /// </summary>
    public class Pool
    {
        /// <summary>
        /// Unused prefabs that can be spawned.
        /// </summary>
        public Queue<PooledPrefab> FreeInstances = new Queue<PooledPrefab>();

        /// <summary>
        /// Prefabs that are actually spawned.
        /// </summary>
        public List<PooledPrefab> UsedInstances = new List<PooledPrefab>();
    }
}
