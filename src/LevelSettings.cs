/*
 * Serializable level data: grid size, blocks, rotations, star move limits.
 */
using UnityEngine;

[System.Serializable]
public class LevelSettings
{
    public int dimension;
    public Vector3[] blocks;
    public Vector3 rotation;
    public int[] rotations;
    public int[] maxMovesPerStar = new int[3];
}
