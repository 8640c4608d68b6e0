/*
 * Delegate type for an iterator built from a Bullet, usable as a coroutine.
 */
using UnityEngine;
using System.Collections;

public delegate IEnumerator BulletBehavior(Bullet b);
