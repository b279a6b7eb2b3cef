/*
 * Covers pooled spawning: placement under a parent in local or world space, reuse of despawned
 * instances, despawn once MaxLifetime has passed, destruction when pooling is disabled, and a
 * spawner that adds batches at intervals inside a box.
 */
using System.Collections.Generic;
using SimplePooling;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class PoolingTests : PlayModeTest
    {
        private static PooledPrefab Prefab(float maxLifetime)
        {
            var prefab = new GameObject("bullet").AddComponent<PooledPrefab>();
            prefab.MaxLifetime = maxLifetime;
            return prefab;
        }

        [Fact]
        public void PoolingSpawnsWhereAskedAndReusesDespawnedInstances()
        {
            var prefab = Prefab(0);
            var parent = new GameObject("parent").transform;
            // Parent at x = 10, so local (1, 2, 3) lands at world (11, 2, 3), and world (1, 2, 3)
            // is stored as local (-9, 2, 3).
            parent.localPosition = new Vector3(10, 0, 0);

            var local = prefab.Spawn(parent, PoolSpawnPosition.Local, new Vector3(1, 2, 3));
            var world = prefab.Spawn(parent, PoolSpawnPosition.World, new Vector3(1, 2, 3));
            var pooled = prefab.Spawn();
            Assert.Equal((parent, new Vector3(11, 2, 3)), (local.transform.parent, local.transform.position));
            Assert.Equal(new Vector3(-9, 2, 3), world.transform.localPosition);
            // Without a parent an instance goes under an object named Pool.
            Assert.Equal("Pool", pooled.transform.parent.name);
            Assert.NotSame(local, world);
            // Spawning from an instance instead of the prefab is expected to give null.
            Assert.Null(local.Spawn());

            var calls = new List<string>();
            local.OnDespawn.AddListener(() => calls.Add("despawn"));
            local.OnSpawn.AddListener(() => calls.Add("spawn"));
            // Despawn moves the instance back under the Pool object; the next Spawn hands out that
            // same instance under the given parent, firing OnDespawn then OnSpawn.
            local.Despawn();
            Assert.Same(pooled.transform.parent, local.transform.parent);
            Assert.Same(local, prefab.Spawn(parent));
            Assert.Same(parent, local.transform.parent);
            Assert.Equal(new[] { "despawn", "spawn" }, calls);
        }

        [Fact]
        public void PooledInstanceIsDespawnedOnlyOnceItsLifetimeHasPassed()
        {
            var prefab = Prefab(1);
            var instance = prefab.Spawn();
            // Lifetime 1: still in use after 0.6 s, back among the free instances after 1.2 s.
            FrameLoop.RunFrame(0.6f);
            Assert.Contains(instance, instance.Pool.UsedInstances);
            FrameLoop.RunFrame(0.6f);
            Assert.Contains(instance, instance.Pool.FreeInstances);

            PoolManager.Instance.DisablePooling = true;
            // With pooling disabled the free instance is still handed out, but after its lifetime
            // it is destroyed and leaves UsedInstances instead of going back to the free list.
            var destroyed = prefab.Spawn();
            Assert.Same(instance, destroyed);
            FrameLoop.RunFrame(1f);
            // Compared with == rather than Assert.Null, as a destroyed UnityEngine.Object compares
            // equal to null while the reference remains.
            Assert.True(destroyed == null);
            Assert.Empty(instance.Pool.UsedInstances);
        }

        [Fact]
        public void PooledSpawnerSpawnsBatchesAfterEachIntervalWithinBounds()
        {
            var spawner = new GameObject("spawner").AddComponent<PooledPrefabSpawner>();
            spawner.PooledPrefab = Prefab(0);
            spawner.BatchSize = 2;
            spawner.MaxPosition = new Vector3(1, 2, 3);
            FrameLoop.RunFrame(1f);
            // After 1 s nothing has spawned, and no PoolManager exists until the first spawn.
            Assert.True(PoolManager.Instance == null);

            FrameLoop.RunFrame(0.5f);
            var pool = PoolManager.Instance.transform;
            // These asserts bound the batch times: the first batch of 2 by 1.5 s, none more by 2
            // s, the second by 2.6 s.
            Assert.Equal(2, pool.childCount);
            FrameLoop.RunFrame(0.5f);
            Assert.Equal(2, pool.childCount);
            FrameLoop.RunFrame(0.6f);
            Assert.Equal(4, pool.childCount);
            // Each instance must lie between zero and MaxPosition on every axis.
            for (var i = 0; i < pool.childCount; i++)
            {
                var position = pool.GetChild(i).localPosition;
                Assert.InRange(position.x, 0, 1);
                Assert.InRange(position.y, 0, 2);
                Assert.InRange(position.z, 0, 3);
            }
        }
    }
}
