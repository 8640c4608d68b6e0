/*
 * Delegate type that acts on a Bullet given a float named dt.
 */
using UnityEngine;

public delegate void BulletMovement(Bullet b, float dt);
