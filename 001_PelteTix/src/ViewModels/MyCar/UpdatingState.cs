namespace PelteTix.ViewModels.MyCar
{
    /// <summary>The map's movement as the repair shop search follows it.</summary>
    public enum UpdatingState
    {
        /// <summary>The map started moving: the results are about to change.</summary>
        Started,
        /// <summary>The map stopped: the shops around its new centre are searched.</summary>
        Finished
    }
}
