public partial class GameEntity {

    /// <summary>
    /// Cast getter for the ten-field attribute component; check hasFishAttribute before reading its
    /// fields.
    /// </summary>
    public FishRun.FishAttributeComponent fishAttribute { get { return (FishRun.FishAttributeComponent)GetComponent(GameComponentsLookup.FishAttribute); } }
    public bool hasFishAttribute { get { return HasComponent(GameComponentsLookup.FishAttribute); } }

    /// <summary>
    /// Ten positional arguments, nine double and one int; any two double arguments can be swapped
    /// without a compile error, so callers must keep this exact order.
    /// </summary>
    public void AddFishAttribute(double newMaxSpeed, double newF, double newA, double newB, double newC, double newP, double newMinSpeedFactor, double newMinTurnRate, double newMaxTurnRate, int newReduceMana) {
        var index = GameComponentsLookup.FishAttribute;
        var component = (FishRun.FishAttributeComponent)CreateComponent(index, typeof(FishRun.FishAttributeComponent));
        // Each field is copied from the matching parameter before AddComponent, so the component
        // is fully filled when it is attached.
        component.MaxSpeed = newMaxSpeed;
        component.F = newF;
        component.A = newA;
        component.B = newB;
        component.C = newC;
        component.P = newP;
        component.MinSpeedFactor = newMinSpeedFactor;
        component.MinTurnRate = newMinTurnRate;
        component.MaxTurnRate = newMaxTurnRate;
        component.ReduceMana = newReduceMana;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same parameter order and assignments as AddFishAttribute, but the new instance goes to
    /// ReplaceComponent; changing one field still means passing all ten values.
    /// </summary>
    public void ReplaceFishAttribute(double newMaxSpeed, double newF, double newA, double newB, double newC, double newP, double newMinSpeedFactor, double newMinTurnRate, double newMaxTurnRate, int newReduceMana) {
        var index = GameComponentsLookup.FishAttribute;
        var component = (FishRun.FishAttributeComponent)CreateComponent(index, typeof(FishRun.FishAttributeComponent));
        component.MaxSpeed = newMaxSpeed;
        component.F = newF;
        component.A = newA;
        component.B = newB;
        component.C = newC;
        component.P = newP;
        component.MinSpeedFactor = newMinSpeedFactor;
        component.MinTurnRate = newMinTurnRate;
        component.MaxTurnRate = newMaxTurnRate;
        component.ReduceMana = newReduceMana;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the whole attribute component; single fields cannot be removed on their own.
    /// </summary>
    public void RemoveFishAttribute() {
        RemoveComponent(GameComponentsLookup.FishAttribute);
    }
}
