/*
 * Delegate type for an iterator built from a Spawner, usable as a coroutine.
 */
using UnityEngine;
using System.Collections;

public delegate IEnumerator SpawnMovement(Spawner s);
