/*
 * Three spawn position modes for pooling: none, local and world.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

namespace SimplePooling
{
    public enum PoolSpawnPosition
    {
        None,
        Local,
        World
    }
}
