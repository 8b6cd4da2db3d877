/*
 * Serializable record of one block's settings, prefabs, cost, unlock state and button sprite,
 * editable in the Unity Inspector.
 */
using UnityEngine;


[System.Serializable]
public class BlockData
{
    public string name;
    public int sortOrder;
    public int subSortOrder;
    public bool randomRotation;
    public bool unlocked;
    public int cost;

    public GameObject prefab;
    public GameObject originPrefab;
    public Material[] blockAddedEffectMaterial;
    
    public Sprite buttonImage;
}
