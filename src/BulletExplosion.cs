/*
 * Delegate type that takes a Bullet and returns nothing.
 */
using UnityEngine;

public delegate void BulletExplosion(Bullet b);
