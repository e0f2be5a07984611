/*
 * Inspector-set map bounds and a list of rectangles, each stored as a lower-left (x,y) and
 * upper-right (z,w) corner.
 */
using System.Collections.Generic;
using UnityEngine;
using Entitas.CodeGeneration.Attributes;

namespace FishRun{
    public class RandomRects : MonoBehaviour
    {
        [Header("地图大小 x,y:左下角点坐标,z,w:右上角点坐标")]
        public Vector4 worldSize;
        [Header("Rects ： x,y：左下角点坐标,z,w:右上角点坐标")]
        public List<Vector4> Rects;
    }
}
