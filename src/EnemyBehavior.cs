/*
 * Delegate type for an iterator built from an Enemy, usable as a coroutine.
 */
using UnityEngine;
using System.Collections;


public delegate IEnumerator EnemyBehavior(Enemy e);
