/*
 * Runs the environment systems in this order: rock and grass setup, grass trigger handling, grass
 * translucence, then day or night music.
 */
using Entitas;
using FishRun;

public class EnvSystems : Feature
{
    public EnvSystems(Contexts contexts, Services services)
    {
        Add(new InitEnvSystem(contexts, services));
        Add(new GrassTriggerSystem(contexts, services));

        Add(new GrassTranslucenceSystem(contexts, services));
        Add(new AudioSwitchSystem(contexts, services));
    }
}
