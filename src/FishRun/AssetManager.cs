/*
 * Maps an asset category to the Resources folder its prefabs load from. Creep uses Prefabs/NPC,
 * while Template, Item, Weapon and Star all share Prefabs/Assets.
 */
using AutoGen;

namespace FishRun
{
    /// <summary>
    ///  资源管理
    /// </summary>
    public class AssetManager : Singleton<AssetManager>
    {
        /// <summary>
        ///  获取资源路径
        /// </summary>
        public static string GetAssetPath(AssetPathType type)
        {
            switch (type)
            {
                case AssetPathType.Template:
                    return "Prefabs/Assets";
                case AssetPathType.Creep:
                    return "Prefabs/NPC";
                case AssetPathType.Item:
                    return "Prefabs/Assets";
                case AssetPathType.Weapon:
                    return "Prefabs/Assets";
                case AssetPathType.Star:
                    return "Prefabs/Assets";
                // Any other category returns an empty string instead of throwing, so callers get a
                // path with no folder.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        ///   获取模型资源路径
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetModelPath(AssetPathType type)
        {
            // The type argument is ignored; every category gets the same models folder.
            return "Prefabs/Models";
        }
    }
}
