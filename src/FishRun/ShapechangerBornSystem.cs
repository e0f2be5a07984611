/*
 * Creates one shapechanger per row of the ShapechangerBornConfigTable when the systems initialize.
 * It passes each row's DeformId and a born position to the creator service. If the config or its
 * table is missing, nothing is created.
 */
using Config;
using Entitas;
using UnityEngine;

namespace FishRun {
    public class ShapechangerBornSystem : IInitializeSystem {
        private readonly GameContext _game;
        private readonly Services _services;

        public ShapechangerBornSystem(Contexts contexts, Services services) {
            _game = contexts.game;
            _services = services;
        }
        public void Initialize() {
            //创建变身器实体
            var config = Singleton<ConfigManager>.Instance.TryGetConfig<ShapechangerBornConfigTable>();
            if (config != null && config.Table != null) {
                foreach (var c in config.Table.Values) {
                    // z is fixed at 0, and BornPos needs at least two entries.
                    var pos = new Vector3(c.BornPos[0], c.BornPos[1], 0);
                    _services.CreatorService.CreateShapechanger(c.DeformId, pos);
                }
            }
        }
    }
}
