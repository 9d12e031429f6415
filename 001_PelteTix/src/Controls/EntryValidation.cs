namespace PelteTix.Controls
{
    public enum EntryValidationState
    {
        None,
        Valid,
        Invalid
    }

    /// <summary>When a material field shows its validation message.</summary>
    public enum ErrorMessageMode
    {
        Auto,
        Always,
        Never
    }

    /// <summary>
    /// Checks a field's value: null means valid, any other text is the error message (blank text
    /// marks the field invalid without a message).
    /// </summary>
    public delegate string EntryValidator(object input);
}
