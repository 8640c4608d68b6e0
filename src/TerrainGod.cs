/*
 * Holds a public DungeonMaster reference and defines no behavior of its own.
 */
using UnityEngine;

public class TerrainGod : MonoBehaviour {
    public DungeonMaster dm;
}
