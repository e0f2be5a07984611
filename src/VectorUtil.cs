/*
 * Converts Unity vectors and quaternions to and from the integer TVector3 and TRotation types,
 * storing each component in thousandths.
 */
using UnityEngine;
using AutoGen;

public static class VectorUtil
{
    public static Vector3 ToVector3(this TVector3 source)
    {
        return new Vector3(source.X * 0.001f, source.Y * 0.001f, source.Z * 0.001f);
    }
    

    public static TVector3 ToThrift(this Vector3 source)
    {
        return new TVector3()
        {
            X = (int)(source.x * 1000),
            Y = (int)(source.y * 1000),
            Z = (int)(source.z * 1000)
        };
    }

    public static Quaternion ToRotation(this TRotation rt)
    {
        return new Quaternion(){x = rt.X*0.001f,y=rt.Y*0.001f,z=rt.Z*0.001f,w=rt.W*0.001f};
    }

    public static TRotation ToThrift(this Quaternion rot)
    {
        return new TRotation()
        {
            X = (int)(rot.x * 1000),
            Y = (int)(rot.y * 1000),
            Z = (int)(rot.z * 1000),
            W = (int)(rot.w * 1000)
        };
    }
}
